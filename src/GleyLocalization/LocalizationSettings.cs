/*
 * ScriptableObject asset, created from the Gley/LocalizationSettings menu, that stores the default
 * language, the current language as an int, and flags for TMPro, NGUI, Playmaker and Bolt support.
 */
using UnityEngine;
namespace GleyLocalization
{
    /// <summary>
    /// Class that holds editor settings
    /// </summary>
    [CreateAssetMenu(fileName = "LocalizationSettings", menuName = "Gley/LocalizationSettings")]
    public class LocalizationSettings : ScriptableObject
    {
        public SupportedLanguages defaultLanguage;
        public int currentLanguage;

        public bool enableTMProSupport;
        public bool enableNGUISupport;

        public bool usePlaymaker;
        public bool useBolt;
    }
}
