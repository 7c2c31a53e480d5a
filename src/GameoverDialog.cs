/*
 * Plays the "wasted" game-over animation and then restarts the level. As soon as the dialog is
 * created, the text grows from zero to full size, shrinks back, and the panel fades out over about
 * three seconds. When that ends, GameManager resets the level and the dialog destroys itself.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class GameoverDialog : MonoBehaviour
{
    public RectTransform centerText;
    public Image panel;
    public bool isMatrix;
    public Text wastedTxt;

    void Awake()
    {
        centerText.localScale = Vector3.zero;

        Sequence sequence = DOTween.Sequence();
        // Relative scaling goes from 0 to (1,1,0) and then back to 0. Z starts at 0 and stays at 0
        // throughout.
        sequence.Append(centerText.DOScale(new Vector3(1, 1, 0), 1.0f).SetRelative().SetEase(Ease.OutCubic));
        sequence.Append(centerText.DOScale(new Vector3(-1, -1, 0), 1.0f).SetRelative().SetEase(Ease.OutCubic));
        sequence.Append(panel.DOFade(0, 1.0f).SetEase(Ease.OutCubic));
        sequence.OnComplete(()=>{
             GameManager.instance.ResetLevel();
            Destroy(gameObject);
        });
        wastedTxt.text = GleyLocalization.Manager.GetText("wasted");
    }


    void Start()
    {

    }

    void OnEnable()
    {

    }

    void OnDisable()
    {

    }
    public void OnBtnHomeClick()
    {
        
    }
}
