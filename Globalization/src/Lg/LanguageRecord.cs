/*
 * Holds one translation entry read from a language data file: the section it appeared under, its
 * code within that section, the English text and the translated text. ResourceManager stores these
 * in a Hashtable keyed "section.code" and hands out translatedString. Entries from the English
 * cache file carry the English text in both string fields.
 */
namespace Globalization
{
    internal class LanguageRecord
    {
        private string _langSection = "";
        public string langSection
        {
            get { return _langSection; }
            set { _langSection = value; }
        }
        private string _langCode = "";
        public string langCode
        {
            get { return _langCode; }
            set { _langCode = value; }
        }
        private string _englishString = "";
        public string englishString
        {
            get { return _englishString; }
            set { _englishString = value; }
        }
        private string _translatedString = "";
        public string translatedString
        {
            get { return _translatedString; }
            set { _translatedString = value; }
        }

        public LanguageRecord(string langSection, string langCode, string englishString, string translatedString)
        {
            this.langSection = langSection;
            this.langCode = langCode;
            this.englishString = englishString;
            this.translatedString = translatedString;
        }




    }
}
