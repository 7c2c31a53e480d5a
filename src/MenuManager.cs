/*
 * Spawns the end-of-level dialogs and reports each one to the Android side. Game over and level
 * clear report state 3, and the revive offer reports 0. Each dialog prefab is created fresh at the
 * origin, and GameManager chooses which one appears.
 */
using UnityEngine;

public class MenuManager : MonoBehaviour
{
    public static MenuManager instance;
    public GameObject gameOverPanel;
    public GameObject gameRetrivePanel;
    public GameObject gameClearPanel;

    void Awake()
    {
        instance = this;
    }

    public void ShowGameOver()
    {
        AudioManager.instance.PlayFail();
        // Every call creates a new dialog, so calling this twice shows two.
        Instantiate(gameOverPanel, Vector3.zero, Quaternion.identity); // spawn dialog
        Debug.Log("游戏结束2");
        Constant.GetInstance.changeState(3);
    }

    public void ShowRetrieve()
    {
        Instantiate(gameRetrivePanel, Vector3.zero, Quaternion.identity); // spawn dialog
        Debug.Log("展示复活");
        Constant.GetInstance.changeState(0);
    }

    public void ShowLevelClear()
    {
        AudioManager.instance.PlayWin();
        Instantiate(gameClearPanel, Vector3.zero, Quaternion.identity);
        Debug.Log("游戏结束1");
        Constant.GetInstance.changeState(3);
    }
}

/// <summary>
/// Base for dialogs that carry close and cancel flags and must handle becoming visible and back
/// presses.
/// </summary>
public abstract class Dialog : MonoBehaviour
{
    public bool DestroyWhenClosed;
    public bool Cancelable;

    public abstract void OnDialogBecameVisible();
    public abstract void OnBackPressed();
}
