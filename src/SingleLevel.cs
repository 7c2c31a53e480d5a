/*
 * Per-level scene holder: a PlayableDirector timeline, the player object, and a TimeRange for each
 * scene that marks the success, fail and retrieve points.
 */
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.Timeline;

public class SingleLevel : MonoBehaviour
{
    public PlayableDirector playableDirector;
    public GameObject player;
    private TimelineAsset someTimelineAsset;
    private AudioTrack audioTrack;
    public TimeRange[] sceneTimeRange;

    // Start is called before the first frame update
    void Start()
    {
    }

    /// <summary>
    /// Times are doubles, matching the type of PlayableDirector.time.
    /// </summary>
    [System.Serializable]
    public class TimeRange
    {
        public double successScene;
        public double failScene;
        public double retrieve;
    }

    public void FindAndMuteAudioTrack()
    {
    }
}
