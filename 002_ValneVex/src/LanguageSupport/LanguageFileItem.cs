namespace ValneVex.LanguageSupport
{
    /// <summary>
    /// One language file found in the languages folder.
    /// </summary>
    public class LanguageFileItem
    {
        /// <summary>
        /// Windows locale identifier of the language, also the name of its file.
        /// </summary>
        public int LCID { get; }

        public LanguageFileItem(int lcid)
        {
            LCID = lcid;
        }
    }
}
