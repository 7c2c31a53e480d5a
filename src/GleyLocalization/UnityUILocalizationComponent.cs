using UnityEngine.UI;
using UnityEngine;

namespace GleyLocalization
{
    /// <summary>
    /// Attach this script to a UI text to automatically update its text
    /// </summary>
    public class UnityUILocalizationComponent : MonoBehaviour, ILocalizationComponent
    {
        public WordIDs wordID;

        /// <summary>
        /// Updates the UI element text
        /// </summary>
        public void Refresh()
        {
            // Needs a UnityEngine.UI.Text on the same object.
            GetComponent<Text>().text = LocalizationManager.Instance.GetText(wordID);
        }

        /// <summary>
        /// Runs only in Start, so a later language change needs Refresh called again.
        /// </summary>
        void Start()
        {
            Refresh();
        }
    }
}
