/*
 * Holds process-wide static defaults: a web user agent text built from the application's product
 * version, and a fixed base date.
 */
using System;
using System.Windows.Forms;

namespace ValneVex.Common
{
    public static class DefaultVariables
    {
        public static string WebUserAgentString = string.Format(@"ValneVex v{0}", Application.ProductVersion);
        public static DateTime Datetime = new DateTime(1900,1,1,0,0,0);
    }
}
