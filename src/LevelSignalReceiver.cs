/*
 * Receives timeline signal callbacks from a level and forwards them to GameManager and the camera
 * follow flag.
 */
using UnityEngine;

public class LevelSignalReceiver : MonoBehaviour
{
    public void OpenOption()
    {
        GameManager.instance.OpenOption();
    }

    public void CloseOptions()
    {
        GameManager.instance.CloseOption();
    }

    public void SignalVictory()
    {
        GameManager.instance.OnVictory();
        // Camera following stops after the victory or game-over handling has run.
        StopCameraFollow();
    }

    public void SignalGameover()
    {
        GameManager.instance.OnGameover();
        StopCameraFollow();
    }

    public void StartCameraFollow()
    {
        PlayerCameraFollow.instance.isCamFollow = true;
    }

    public void StopCameraFollow()
    {
        PlayerCameraFollow.instance.isCamFollow = false;
    }

    public void TextID(int id)
    {
        Debug.Log("ID " + id);
    }
}
