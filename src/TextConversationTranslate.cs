/*
 * Conversation text translator that tracks an index, a character id and a level alongside a
 * localized Text target.
 */
using GleyLocalization;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class TextConversationTranslate : MonoBehaviour
{
    private Text text;

    public int charID = 0;

    public Text localizeText;
    public int index = 0;
    int level = 0;
    bool canUseLocalize = false;
    bool textEnabled = false;
    string langCode;
    void Awake()
    {
        // Resets index to 0 and caches the Text component on this same object.
        index = 0;
        text = GetComponent<Text>();
    }
    void Start()
    {
        
        
    }

    void OnEnable()
    {
    }

    void Update()
    {
    }

    public void RefreshText(string _ID)
    {
    }
}
