/*
 * Relays calls from the game to the current Android activity. Every method fetches the UnityPlayer
 * activity and calls a Java method by name. The getters keep the returned value in a matching
 * public field, so other code can read the last known value later. Scripts reach this class
 * through GetInstance rather than a scene reference.
 */
using UnityEngine;

public class Constant : MonoBehaviour
{
    public static Constant instance;
    public bool bReward = true;
    public bool bOrder = true;
    public string sChannel = "none";
    public int nStatus;

    /// <summary>
    /// Falls back to new Constant() when no scene object has set instance; Awake never sets it.
    /// </summary>
    public static Constant GetInstance
    {
        get
        {
            // The cast to object tests the reference itself, so Unity's overloaded null check for
            // destroyed objects is bypassed.
            if ((object)instance == null)
            {
                Debug.Log("Constant instance");
                instance = new Constant();
            }
            return instance;
        }
    }

    void Awake()
    {

    }
    public AndroidJavaObject getAndroidJo()
    {
        // A new class handle is made and currentActivity is read again on every call; nothing is
        // kept between calls.
        AndroidJavaClass jcls = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        return jcls.GetStatic<AndroidJavaObject>("currentActivity");
    }
    public void androidJni(string name)
    {
        getAndroidJo().Call(name);
    }

    public int getStatus()
    {
        // Each getter writes the Java result to its field before returning it. Until the first
        // call, the field keeps its initializer: true, true, "none" or 0.
        nStatus = getAndroidJo().Call<int>("getStatus");
        return nStatus;
    }
    public bool getReward()
    {
        bReward = getAndroidJo().Call<bool>("getReward");
        return bReward;
    }
    public bool getOrder()
    {
        bOrder = getAndroidJo().Call<bool>("getOrder");
        return bOrder;
    }
    public string getChannel()
    {
        sChannel = getAndroidJo().Call<string>("getChannel");
        return sChannel;
    }

    public void openInsert()
    {
        androidJni("openInsert");
    }
    public void openBanner()
    {
        androidJni("openBanner");
    }

    public void destroyBanner()
    {
        androidJni("destroyBanner");
    }

    /// <summary>
    /// Methods that take a number pass it as the single Java argument. Methods without one go
    /// through androidJni as calls with no arguments.
    /// </summary>
    public void openVideo(int num)
    {
        getAndroidJo().Call("openVideo", num);
    }
    public void exit()
    {
        androidJni("exit");
    }
    public void pay(int num)
    {
        getAndroidJo().Call("pay", num);
    }
    public void gameOver()
    {
        androidJni("gameOver");
    }
    public void changeState(int num)
    {
        Debug.Log("changeState" + num);
        getAndroidJo().Call("changeState", num);
    }
    public void setScene(int num)
    {
        getAndroidJo().Call("setScene", num);
    }
    public void moreGame()
    {
        androidJni("moreGame");
    }
    public void clickYS()
    {
        androidJni("clickYS");
    }
}
