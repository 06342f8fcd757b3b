// Stand-in for the I2 localization plug-in's LocalizationManager: terms from Resources/I2Languages.csv.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace I2.Loc
{
    public static class LocalizationManager
    {
        public static List<TextAsset> Sources = new List<TextAsset>();

        static bool loaded;
        static string currentLanguage;
        static List<string> languages = new List<string>();
        static Dictionary<string, List<string>> terms = new Dictionary<string, List<string>>();

        public static string CurrentLanguage
        {
            get
            {
                Load();
                if (currentLanguage == null && languages.Count > 0)
                    currentLanguage = languages[0];
                return currentLanguage;
            }
            set
            {
                Load();
                if (value != null && languages.Contains(value))
                    currentLanguage = value;
            }
        }

        public static void UpdateSources()
        {
            loaded = true;
            Sources.Clear();
            languages.Clear();
            terms.Clear();

            TextAsset asset = Resources.Load<TextAsset>("I2Languages");
            if (asset == null)
                return;
            Sources.Add(asset);

            List<List<string>> rows = ParseCsv(asset.text);
            if (rows.Count == 0)
                return;
            for (int i = 1; i < rows[0].Count; i++)
                languages.Add(rows[0][i]);
            for (int r = 1; r < rows.Count; r++)
            {
                List<string> row = rows[r];
                if (row[0].Length == 0)
                    continue;
                terms[row[0]] = row.GetRange(1, row.Count - 1);
            }
        }

        /// <summary>
        /// SkipDisabled is ignored and every language column is returned, whereas I2 can leave out
        /// languages marked as disabled.
        /// </summary>
        public static List<string> GetAllLanguages(bool SkipDisabled = true)
        {
            Load();
            return new List<string>(languages);
        }

        public static bool HasLanguage(string Language, bool AllowDiscartingRegion = true, bool Initialize = true, bool SkipDisabled = true)
        {
            Load();
            // AllowDiscartingRegion is ignored, so only an exact name matches, while I2 can also
            // accept a name that differs only in its region.
            return Language != null && languages.Contains(Language);
        }

        /// <summary>
        /// The RTL, parameter and root options are ignored, so the stored text comes back
        /// unchanged, while I2 can reorder right-to-left text and fill in parameters.
        /// </summary>
        public static string GetTranslation(string Term, bool FixForRTL = true, int maxLineLengthForRTL = 0, bool ignoreRTLnumbers = true, bool applyParameters = false, GameObject localParametersRoot = null, string overrideLanguage = null)
        {
            Load();
            List<string> texts;
            if (Term == null || !terms.TryGetValue(Term, out texts))
                return null;
            int index = languages.IndexOf(overrideLanguage ?? CurrentLanguage);
            if (index < 0 || index >= texts.Count)
                return null;
            return texts[index];
        }

        static void Load()
        {
            if (!loaded)
                UpdateSources();
        }

        // RFC 4180: fields split by commas, records by line breaks; a quoted field may hold
        // commas, line breaks and doubled quotes.
        static List<List<string>> ParseCsv(string text)
        {
            List<List<string>> rows = new List<List<string>>();
            List<string> row = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c == '"')
                    {
                        if (i + 1 < text.Length && text[i + 1] == '"')
                        {
                            field.Append('"');
                            i++;
                        }
                        else
                            quoted = false;
                    }
                    else
                        field.Append(c);
                }
                else if (c == '"')
                    quoted = true;
                else if (c == ',')
                {
                    row.Add(field.ToString());
                    field.Clear();
                }
                else if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                        i++;
                    row.Add(field.ToString());
                    field.Clear();
                    rows.Add(row);
                    row = new List<string>();
                }
                else
                    field.Append(c);
                i++;
            }
            if (field.Length > 0 || row.Count > 0)
            {
                row.Add(field.ToString());
                rows.Add(row);
            }
            return rows;
        }
    }
}
