// Stand-in for Unity's Timeline (UnityEngine.Playables, UnityEngine.Timeline): a PlayableDirector that plays
// from 0 when its object wakes and sends each signal that its time passes to its own object, as a
// SignalReceiver does.
using System.Collections.Generic;

namespace UnityEngine.Playables
{
    public class PlayableDirector : MonoBehaviour
    {
        /// <summary>
        /// In seconds; setting it seeks, and a seek back lets a signal fire again.
        /// </summary>
        public double time;
        /// <summary>
        /// The signals that the host places on the timeline: a time in seconds and a method of the receiver.
        /// </summary>
        public List<(double time, string method)> signals = new List<(double, string)>();
        bool paused;

        public void Pause()
        {
            paused = true;
        }

        public void Resume()
        {
            paused = false;
        }

        void Update()
        {
            if (paused)
            {
                return;
            }
            double from = time;
            time += Time.deltaTime;
            double now = time;
            foreach (var signal in signals)
            {
                if (signal.time > from && signal.time <= now)
                {
                    gameObject.SendMessage(signal.method);
                    if (paused || time != now)
                    {
                        return;
                    }
                }
            }
        }
    }
}

namespace UnityEngine.Timeline
{
    public class TimelineAsset : ScriptableObject
    {
    }

    public class AudioTrack
    {
    }
}
