/*
 * Runs a revive prompt with a visible countdown, offering a revive through the watch button,
 * through a video, or a skip to the game-over screen. Each of these three paths ends by destroying
 * the dialog. Start fills the texts and picks which buttons show, and Update ticks the timer each
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReviveDialog : MonoBehaviour
{
    public Button btnWatchVideo;
    public Button btnHome;
    public Text count;
    public Image circle;
    public bool reviveAvailable;
    public float countdown;
    public float countDownMax;
    public bool gameSkiped;
    private bool canClickButtonWatch;
    [SerializeField]
    public Text continueTxt;
    [SerializeField]
    public Text noThankTxt;

    [SerializeField]
    public Text fuhuoTxt;
    [SerializeField]
    public GameObject videoBtn;
    // Start is called before the first frame update
    void Start()
    {
        countdown = countDownMax;
        count.text = Mathf.FloorToInt(countdown).ToString();

        continueTxt.text = GleyLocalization.Manager.GetText("continues") + " ?";
        noThankTxt.text = GleyLocalization.Manager.GetText("no_thanks");

        // The watch button is hidden when the player holds fewer than 200 coins.
        btnWatchVideo.gameObject.SetActive((GameManager.instance.currentCoin < 200) ? false : true);
        fuhuoTxt.text = GleyLocalization.Manager.GetText("fuhuo");

        videoBtn.SetActive(Constant.GetInstance.getReward());
    }
    void OnEnable()
    {
    }
    public void ActiveHomeButton()
    {
    }
    void OnDisable()
    {
    }

    // Update is called once per frame
    void Update()
    {
        countdown -= Time.deltaTime;
        if (countdown >= 0)
        {
            // Flooring shows 2.7 seconds left as "2".
            count.text = Mathf.FloorToInt(countdown).ToString();

        }
        else
        {
            // Once the countdown goes below zero, this scale is set again every frame.
            btnHome.transform.localScale = Vector3.one;
        }
    }

    public void OnBtnWatchVideoClick()
    {
        GameManager.instance.OnRevive();
        Destroy(gameObject);
    }

    public void OnBtnSkipClick()
    {
        MenuManager.instance.ShowGameOver();
        Destroy(gameObject);
    }

    public void clickVideo()
    {
        Constant.GetInstance.openVideo(2);
    }

    public void getReward()
    {
        GameManager.instance.OnReviveByVideo();
        Destroy(gameObject);
    }
}
