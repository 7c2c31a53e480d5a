/*
 * Moves the camera along x only, keeping it 2.97 units right of the player in LateUpdate once
 * following is enabled.
 */
using UnityEngine;

public class PlayerCameraFollow : MonoBehaviour
{
    public Transform player;
    public bool      isCamFollow;
    private float offset;
    public static PlayerCameraFollow instance;
    void Awake()
    {
        instance = this;
    }
    void Start()
    {
        isCamFollow = false;
    }
    public void Init()
    {
    }
    void LateUpdate()
    {
        if (isCamFollow)
        {
            transform.position = new Vector3(player.position.x + 2.97f, transform.position.y, transform.position.z);
        }
    }
    
    public void ResetCam()
    {
        isCamFollow = true;
        // Snaps at once instead of waiting for LateUpdate. For example, player x 5 puts the camera
        // at x 7.97.
        transform.position = new Vector3(player.position.x + 2.97f, transform.position.y, transform.position.z);
    }
}
