/*
 * Holds the Spine animation state for the player: current and previous state names, the current
 * skin name, the SkeletonAnimation to drive and the player skeleton's root object.
 */
using UnityEngine;
using Spine.Unity;
using Spine;
public class PlayerAnimationController : MonoBehaviour
{
    public string currentStatePlayer;
    public string previousStatePlayer;
    public string currentSkinPlayer;
    public SkeletonAnimation skeletonAnimationPlayer;
    public GameObject playerSkeletonRoot;
    private void Awake()
    {

    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnEnable()
    {
        
    }

    private void ChangeOrder()
    {
    }

    public void TestChangeStateIdle()
    {
    }

    public void TestChangeState(string state="shot")
    {
    }

    private void PlayerSkelInit()
    {
    }


    public void ChangeSkelSkin(string skinName, SkeletonAnimation skeletonAnimation)
    {
    }

    /// <summary>
    /// Takes the current state by ref, so the caller's own state field can be updated in place.
    /// Loop, event registration and time scale default to false, true and 1.
    /// </summary>
    public void SetAnimation(int trackIndex, ref string currentState, SkeletonAnimation skeletonAnimation, string animationName, bool loop = false, bool isRegisterEvent = true, float timeScale = 1.0f)
    {
    }

    private void TrackEntry_Complete(TrackEntry trackEntry)
    {
    }

    
}
