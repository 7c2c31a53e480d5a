/*
 * Shows the coin count in the gold text; both the game and home scenes call UpdateUICoin whenever
 * their coin value changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class LeftUI : MonoBehaviour
{
    public Text GoldTxt, DiamondTxt, StaminaTxt;
    public static LeftUI instance;
    void Awake()
    {
        instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {

    }

    void OnEnable()
    {

    }

    public void UpdateGold()
    {

    }

    public void UpdateDiamond()
    {

    }

    public void UpdateStamina()
    {

    }

    public void UpdateLeftUI()
    {
    }

    public void UpdateUICoin(int coin){
        GoldTxt.text = coin.ToString();
    }
}
