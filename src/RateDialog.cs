/*
 * Rating dialog with a close button and star-rating handlers that take an integer star id.
 */
using UnityEngine;
using UnityEngine.UI;
using GleyLocalization;

public class RateDialog : MonoBehaviour
{
    public Button btnClose;
    /// <summary>
    /// Static, so one flag is shared by every dialog instance. It starts false.
    /// </summary>
    public static bool hasRated = false;

   
    public void Start()
    {
    }

    public static void SetRateStar(int id)
    {
    }

    public static int GetRateStar()
    {
        // Returns 0 for every call.
        return 0;
    }

    public void ChangeStarState()
    {
       
    }

    public void OnBtnCloseClick()
    {
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
    }

    public void ShowClose()
    {
    }

    public void OnBtnRateClick(int id)
    {
       
    }

    void ShowStore()
    {
    }

    public void Init()
    {
    }
}
