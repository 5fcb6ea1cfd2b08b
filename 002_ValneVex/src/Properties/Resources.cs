using System.Drawing;

namespace ValneVex.Properties
{
    /// <summary>
    /// The images of the program. The art is missing: each image is a blank 16 x 16 placeholder.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Each call makes a new bitmap.
        /// </summary>
        private static Bitmap Blank() => new Bitmap(16, 16);

        /// <summary>
        /// Every property read returns a separate Bitmap instance. A control that keeps or disposes
        /// its image does not affect any other control or later reads.
        /// </summary>
        internal static Bitmap Add => Blank();
        internal static Bitmap AddFlightplan => Blank();
        internal static Bitmap BanUser => Blank();
        internal static Bitmap Close => Blank();
        internal static Bitmap Comments => Blank();
        internal static Bitmap Copy => Blank();
        internal static Bitmap CreateNewServer => Blank();
        internal static Bitmap DontUseIt => Blank();
        internal static Bitmap Down => Blank();
        internal static Bitmap Flightplans => Blank();
        internal static Bitmap History => Blank();
        internal static Bitmap KickUser => Blank();
        internal static Bitmap Locked => Blank();
        internal static Bitmap Remove => Blank();
        internal static Bitmap RemoveFlightplan => Blank();
        internal static Bitmap Send => Blank();
        internal static Bitmap Start => Blank();
        internal static Bitmap TaskEditor2 => Blank();
        internal static Bitmap Up => Blank();
        internal static Bitmap UseIt => Blank();
        internal static Bitmap UserInfo => Blank();
        internal static Bitmap Users => Blank();
    }
}
