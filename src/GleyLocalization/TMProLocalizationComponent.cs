using UnityEngine;
namespace GleyLocalization
{
    /// <summary>
    /// Attach this script to a TMPro text to automatically update its text
    /// </summary>
    public class TMProLocalizationComponent : MonoBehaviour, ILocalizationComponent
    {
        public WordIDs wordID;

        /// <summary>
        /// Updates the UI element text
        /// </summary>
        public void Refresh()
        {
            // Needs a 3D TextMeshPro on the same object. A TextMeshProUGUI won't be found.
            GetComponent<TMPro.TextMeshPro>().text = LocalizationManager.Instance.GetText(wordID);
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
