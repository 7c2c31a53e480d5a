/*
 * One entry of the AllAppTexts JSON: an ID that GetText matches against a WordIDs name, and
 * translations that are each keyed by a SupportedLanguages name.
 */
using System.Collections.Generic;
namespace GleyLocalization
{
    /// <summary>
    /// One text with its translations
    /// </summary>
    [System.Serializable]
    public class TranslatedWord
    {
        public string ID;
        public List<Translation> translations = new List<Translation>();

        [System.Serializable]
        public class Translation
        {
            public string language;
            public string text;
        }
    }
}
