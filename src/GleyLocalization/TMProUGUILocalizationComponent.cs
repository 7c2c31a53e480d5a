using UnityEngine;
namespace GleyLocalization
{
    /// <summary>
    /// Attach this script to a TMProUGUI text to automatically update its text
    /// </summary>
    public class TMProUGUILocalizationComponent : MonoBehaviour, ILocalizationComponent
    {
        public WordIDs wordID;

        /// <summary>
        /// Updates the UI element text
        /// </summary>
        public void Refresh()
        {
            // Needs a canvas TextMeshProUGUI on the same object. A 3D TextMeshPro won't be found.
            GetComponent<TMPro.TextMeshProUGUI>().text = LocalizationManager.Instance.GetText(wordID);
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
