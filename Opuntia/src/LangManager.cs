/*
 * Holds the user-interface texts for one language at a time, loaded from .lng files in the
 * application folder, behind a single shared instance. GetSupportedLanguages lists the files and
 * must run before loading by index or by code. LoadLanguageFile parses the chosen file into a
 * table of normalised keys. GetText looks texts up with the same normalisation and falls back to
 * the key itself. The table and language list are static, so every caller sees the last loaded
 * language.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace Opuntia
{
    class LangManager
    {
        private static LangManager oInstance;
        public static LangManager GetInstance()
        {
            if (oInstance == null)
                oInstance = new LangManager();

            return oInstance;
        }

        static Hashtable htTexts;
        static string[] sSupportedLanguages;
        /// <summary>
        /// These defaults describe English until a file is loaded. sLanguageISO stays empty until a
        /// load or GetCurrentLanguageTwoLetterISO sets it.
        /// </summary>
        string sLoadedLanguage = "English";
        string sLoadedLanguageFull = "EN - English";
        string sLanguageISO = "";

        private LangManager()
        {
            oInstance = this;

            htTexts = new Hashtable();
        }

        public string GetCurrentLanguage()
        {
            return sLoadedLanguage;
        }

        public string GetCurrentLanguageFull()
        {
            return sLoadedLanguageFull;
        }

        /// <summary>
        /// Falls back to the current culture's two-letter code and caches it. A later load of a
        /// name without the "code - name" form keeps that code.
        /// </summary>
        public string GetCurrentLanguageTwoLetterISO()
        {
            if(sLanguageISO.Length < 1)
                sLanguageISO = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;

            return sLanguageISO.ToUpperInvariant();
        }

        /// <summary>
        /// File names without extension, such as "DE - Deutsch", become the entries. An "EN -
        /// English" entry is added when no file name starts with EN (a case-insensitive test). The
        /// list is sorted and kept for LoadLanguageFile(int) and FindAndLoadLanguageFile.
        /// </summary>
        public string[] GetSupportedLanguages()
        {
            string[] sResult = Directory.GetFiles(frmMain.GetInstance().ApplPath, "*.lng");

            bool bFoundEN = false;
            foreach (string sFullPath in sResult)
            {
                if (Path.GetFileName(sFullPath).ToUpperInvariant().StartsWith("EN"))
                {
                    bFoundEN = true;
                    break;
                }
            }

            int iCount = sResult.Length;
            int iSupportedLangToLoadLength = iCount;
            if (!bFoundEN)
                iSupportedLangToLoadLength++;

            sSupportedLanguages = new string[iSupportedLangToLoadLength];

            for (int i = 0; i < iCount; i++)
            {
                sSupportedLanguages[i] = Path.GetFileNameWithoutExtension(sResult[i]);
            }
            if (!bFoundEN)
            {
                // This entry needs no file; LoadLanguageFile recognises the name and switches to
                // an empty built-in table.
                sSupportedLanguages[iSupportedLangToLoadLength - 1] = "EN - English";
            }

            Array.Sort(sSupportedLanguages);

            return sSupportedLanguages;
        }

        /// <summary>
        /// Returns false if the list was never built or the index is past its end.
        /// </summary>
        public bool LoadLanguageFile(int iLanguageIndex)
        {
            if (sSupportedLanguages == null || iLanguageIndex >= sSupportedLanguages.Length)
                return false;

            return LoadLanguageFile(sSupportedLanguages[iLanguageIndex]);
        }

        public bool LoadLanguageFile(string sLanguage)
        {
            try
            {
                if (sLanguage.Length == 0)
                    return false;

                string sPath = frmMain.GetInstance().ApplPath;

                sPath = Path.Combine(sPath, sLanguage + ".lng");

                if (!File.Exists(sPath))
                {
                    // A missing "EN - English" file means built-in English. The empty table makes
                    // GetText return every key unchanged.
                    if (sPath.ToUpperInvariant().EndsWith("EN - ENGLISH.LNG"))
                    {
                        htTexts = new Hashtable();
                        sLoadedLanguageFull = "EN - English";
                        sLoadedLanguage = "English";
                        sLanguageISO = "EN";
                        return true;
                    }

                    System.Windows.Forms.MessageBox.Show("File [" + sLanguage + "] does not exists.");
                    return false;
                }

                string[] sLines = File.ReadAllLines(sPath, Encoding.UTF8);

                htTexts = new Hashtable();

                // Lines starting with ";" are comments, and blank lines are skipped. A line is
                // read as key=value=tag. The key is the text before the first "=", trimmed, with
                // spaces turned into "_" and ":" into "-", then upper-cased. The value runs up to
                // the second "=" and is not trimmed, and the rest is the tag.
                foreach (string sLine in sLines)
                {
                    string sLineWorkR = sLine.Trim();
                    if (sLineWorkR.StartsWith(";"))
                        continue;

                    if (sLineWorkR.Length < 1)
                        continue;

                    string sValue = "";
                    string sKey = "";

                    if (sLineWorkR.Contains("="))
                    {
                        int iIndexEqual = sLineWorkR.IndexOf("=");

                        sKey = sLineWorkR.Substring(0, iIndexEqual).Trim().Replace(" ", "_").Replace(":", "-").ToUpper();

                        sValue = sLineWorkR.Substring(iIndexEqual + 1);

                        // A line is kept only if its tag equals the string form of
                        // frmMain.RSHash(value). Lines with no tag, a mismatched tag or a single
                        // "=" get an empty key and are dropped. Example: "Save: As=Save as=T"
                        // gives key SAVE-_AS and value "Save as", kept only when T matches.
                        if (sValue.Contains("="))
                        {
                            iIndexEqual = sValue.IndexOf("=");

                            string sTag = sValue.Substring(iIndexEqual + 1);

                            sValue = sValue.Substring(0, iIndexEqual);

                            if (sTag.Length < 1)
                                sKey = "";
                            else
                            {
                                string sExpectedTag = "" + frmMain.RSHash(sValue);
                                if (sTag != sExpectedTag)
                                    sKey = "";
                            }
                        }
                        else
                        {
                            sKey = "";
                        }
                    }

                    if (sKey.Length > 0 && sValue.Length > 0)
                    {
                        // A later line with the same normalised key replaces the earlier text.
                        htTexts[sKey] = sValue;
                    }
                }

                sLoadedLanguageFull = sLanguage;

                // "DE - Deutsch" sets the ISO code "DE" and the language "Deutsch". A name without
                // " - " keeps the previous ISO code.
                int iLangIndex = sLanguage.IndexOf(" - ");
                if (iLangIndex > 0)
                {
                    sLanguageISO = sLanguage.Substring(0, iLangIndex).Trim();
                    sLanguage = sLanguage.Substring(iLangIndex + 3);
                }

                sLoadedLanguage = sLanguage;

                return true;
            }
            catch
            {
                // After any failure, such as an unreadable file, the table is empty, so texts fall
                // back to their keys.
                htTexts = new Hashtable();
                System.Windows.Forms.MessageBox.Show("File [" + sLanguage + "] does not exists.");
            }

            return false;
        }

        /// <summary>
        /// Accepts a bare code or a full "code - name" entry; GetSupportedLanguages must have run
        /// first. A code of at least two characters is matched, ignoring case, as the "CODE - "
        /// prefix of the first supported entry. When nothing matches, an empty name is passed on
        /// and the load returns false.
        /// </summary>
        public bool FindAndLoadLanguageFile(string sLangCode)
        {
            sLangCode = sLangCode.Trim();
            if (sLangCode.Contains(" - "))
                sLangCode = sLangCode.Substring(0, sLangCode.IndexOf(" - "));

            if (sLangCode.Length < 2)
                return false;

            sLangCode = sLangCode.ToUpper() + " - ";

            string sFinalLangToLoad = "";

            foreach (string sLang in sSupportedLanguages)
            {
                if (sLang.ToUpper().StartsWith(sLangCode))
                {
                    sFinalLangToLoad = sLang;
                    break;
                }
            }

            return LoadLanguageFile(sFinalLangToLoad);
        }

        /// <summary>
        /// Normalises the key the same way the file parser does, so "Save: As" finds SAVE-_AS. An
        /// unknown key is returned as given, not normalised.
        /// </summary>
        public string GetText(string sKey)
        {
            string sKeyToFind = sKey.Trim().Replace(" ", "_").Replace(":", "-").ToUpper();

            if (!htTexts.ContainsKey(sKeyToFind))
                return sKey;

            return (string)htTexts[sKeyToFind];
        }
    }
}
