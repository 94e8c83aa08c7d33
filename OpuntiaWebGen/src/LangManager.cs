/*
 * Loads translated interface texts from .lng files in the application folder and answers lookups
 * through one shared instance. GetSupportedLanguages scans the folder and stores the sorted names,
 * which the index-based and code-based loaders read, so it must run before them. A load replaces
 * the static text table and the current language name and ISO code. GetText normalizes a key the
 * way the loader does and returns the key itself when nothing is stored.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace OpuntiaWebGen
{
    internal class LangManager
    {
        /// <summary>
        /// Normalized key to translated text; replaced by a new table whenever a file is read,
        /// English is chosen without a file, or reading fails.
        /// </summary>
        static private System.Collections.Hashtable htTexts;

        static private string[] sSupportedLanguages;

        static private LangManager oInstance;

        static public LangManager GetInstance()
        {
            if (oInstance == null)
            {
                oInstance = new LangManager();
            }

            return oInstance;
        }

        private string sLoadedLanguage = "English";

        private string sLoadedLanguageFull = "EN - English";

        /// <summary>
        /// Empty until a load supplies a code; GetCurrentLanguageTwoLetterISO then falls back to
        /// the current culture, e.g. "en" becomes "EN".
        /// </summary>
        private string sLanguageISO = "";

        private LangManager()
        {
            oInstance = this;
            htTexts = new System.Collections.Hashtable();
        }

        public string GetCurrentLanguage()
        {
            return sLoadedLanguage;
        }

        public string GetCurrentLanguageFull()
        {
            return sLoadedLanguageFull;
        }

        public string GetCurrentLanguageTwoLetterISO()
        {
            if (sLanguageISO.Length < 1)
            {
                sLanguageISO = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            }

            return sLanguageISO.ToUpperInvariant();
        }

        public string[] GetSupportedLanguages()
        {
            // Each .lng file counts as a language, and its name without extension, e.g. "DE -
            // Deutsch", is both the listed entry and the name later loaded.
            string[] filePaths = Directory.GetFiles(frmMain.GetInstance().ApplPath, "*.lng");
            bool bEnglishInList = false;
            foreach (string sFileName in filePaths)
            {
                // Any file name starting with "EN" counts as English, so the built-in entry is not
                // added twice.
                if (Path.GetFileName(sFileName).ToUpperInvariant().StartsWith("EN"))
                {
                    bEnglishInList = true;
                    break;
                }
            }

            int iLength = filePaths.Length; int iNewLength = iLength;
            if (!bEnglishInList) iNewLength += 1;

            sSupportedLanguages = new string[iNewLength];
            for (int x = 0; x < iLength; x++)
            {
                sSupportedLanguages[x] = Path.GetFileNameWithoutExtension(filePaths[x]);
            }

            // English is always offered because LoadLanguageFile treats a missing "EN -
            // English.lng" as the built-in language; only "DE - Deutsch.lng" present gives ["DE -
            // Deutsch", "EN - English"].
            if (!bEnglishInList) sSupportedLanguages[iNewLength - 1] = "EN - English";

            Array.Sort(sSupportedLanguages);

            return sSupportedLanguages;
        }

        public bool LoadLanguageFile(int iLanguageIndex)
        {
            // The index refers to the array from the last GetSupportedLanguages call; false if
            // that never ran or the index is past its end.
            if (sSupportedLanguages == null || iLanguageIndex >= sSupportedLanguages.Length) return false;

            return LoadLanguageFile(sSupportedLanguages[iLanguageIndex]);
        }

        public bool LoadLanguageFile(string sLanguage)
        {
            try
            {
                if (sLanguage.Length == 0) return false;

                string sFileFullPath = frmMain.GetInstance().ApplPath;
                sFileFullPath = Path.Combine(sFileFullPath, sLanguage + ".lng");
                if (!File.Exists(sFileFullPath))
                {
                    // A missing English file is not an error: the table is emptied, so GetText
                    // returns every key unchanged as the English text.
                    if (sFileFullPath.ToUpperInvariant().EndsWith("EN - ENGLISH.LNG"))
                    {
                        htTexts = new System.Collections.Hashtable();
                        sLoadedLanguageFull = "EN - English";
                        sLoadedLanguage = "English";
                        sLanguageISO = "EN";
                        return true;
                    }

                    MessageBox.Show("File [" + sLanguage + "] does not exists.");
                    return false;
                }

                // Lines have the form key=value=hash; lines starting with ';' and blank lines are
                // skipped.
                string[] sLines = File.ReadAllLines(sFileFullPath, System.Text.Encoding.UTF8);

                htTexts = new System.Collections.Hashtable();
                foreach (string sLine0 in sLines)
                {
                    string sLine = sLine0.Trim();
                    if (sLine.StartsWith(";")) continue;
                    if (sLine.Length < 1) continue;

                    string sValue = "";
                    string sKey = "";
                    if (sLine.Contains("="))
                    {
                        int iPos = sLine.IndexOf("=");
                        // Normalized the same way as in GetText, e.g. "Save as:" becomes
                        // "SAVE_AS-".
                        sKey = sLine.Substring(0, iPos).Trim().Replace(" ", "_").Replace(":", "-").ToUpper();
                        sValue = sLine.Substring(iPos + 1);
                        // Only the next '=' splits value from hash, so a value cannot contain '=';
                        // the entry is dropped when the hash part is missing, empty or differs
                        // from frmMain.RSHash of the value.
                        if (sValue.Contains("="))
                        {
                            iPos = sValue.IndexOf("=");
                            string sValHash = sValue.Substring(iPos + 1);
                            sValue = sValue.Substring(0, iPos);
                            if (sValHash.Length < 1)
                            {
                                sKey = "";
                            }
                            else
                            {
                                string sValShouldHave = frmMain.RSHash(sValue).ToString();
                                if (sValHash != sValShouldHave)
                                {
                                    sKey = "";
                                }
                            }
                        }
                        else
                        {
                            sKey = "";
                        }
                    }

                    // Dropped entries and empty values never reach the table; a repeated key keeps
                    // its last value.
                    if (sKey.Length > 0 && sValue.Length > 0)
                    {
                        htTexts[sKey] = sValue;
                    }
                }


                sLoadedLanguageFull = sLanguage;
                // "DE - Deutsch" splits into ISO "DE" and language "Deutsch"; a name without " - "
                // is used whole and leaves the ISO code as it was.
                int iMinusSign = sLanguage.IndexOf(" - ");
                if (iMinusSign > 0)
                {
                    sLanguageISO = sLanguage.Substring(0, iMinusSign).Trim();
                    sLanguage = sLanguage.Substring(iMinusSign + 3);
                }

                sLoadedLanguage = sLanguage;
                return true;




            }
            catch
            {
                // Name and ISO code keep their previous values while the table is emptied, so
                // GetText returns untranslated keys.
                htTexts = new System.Collections.Hashtable();
                MessageBox.Show("File [" + sLanguage + "] does not exists.");
            }

            return false;
        }

        public bool FindAndLoadLanguageFile(string sLangCode)
        {
            sLangCode = sLangCode.Trim();
            // Accepts a code or a full name: "de - Deutsch" becomes prefix "DE - " and the first
            // supported name starting with it is loaded; with no match the name stays empty and
            // the load returns false.
            if (sLangCode.Contains(" - ")) sLangCode = sLangCode.Substring(0, sLangCode.IndexOf(" - "));
            if (sLangCode.Length < 2) return false;

            sLangCode = sLangCode.ToUpper() + " - ";
            string sNewLang = "";
            foreach (string sLang0 in sSupportedLanguages)
            {
                if (sLang0.ToUpper().StartsWith(sLangCode))
                {
                    sNewLang = sLang0; break;
                }
            }

            return LoadLanguageFile(sNewLang);
        }

        public string GetText(string sKey)
        {
            string sKeyNorm = sKey.Trim().Replace(":", "-").Replace(" ", "_").ToUpper();
            if (!htTexts.ContainsKey(sKeyNorm))
            {
                return sKey;
            }

            return (string)htTexts[sKeyNorm];
        }
    }
}
