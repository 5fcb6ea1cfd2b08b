
// ReSharper disable RedundantUsingDirective
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;

// Internal
using ValneVex;

namespace ValneVex.LanguageSupport
{
    public partial class CreateDefaultLanguage
    {
        /// <summary>
        /// Runs the English step before the German one; nothing catches exceptions here, so a
        /// failure in either propagates to the caller.
        /// </summary>
        public static void CreateAndSave()
        {
            CreateAndSaveEnglish();
            // Only reached if the English call returned without throwing.
            CreateAndSaveGerman();
        }
    }
}
