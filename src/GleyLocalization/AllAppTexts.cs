using System.Collections.Generic;
using UnityEngine;
namespace GleyLocalization
{
    /// <summary>
    /// Container for all texts
    /// </summary>
    [System.Serializable]
    public class AllAppTexts
    {
        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        public List<TranslatedWord> allText = new List<TranslatedWord>();
    }
}
