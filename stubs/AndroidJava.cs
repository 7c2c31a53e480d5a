// Stand-in for the Android wrapper app, reached through AndroidJavaClass("com.unity3d.player.UnityPlayer"):
// prints each call with its arguments. getChannel, getReward and getOrder answer from the settings
// ANDROID_GETCHANNEL (none by default), ANDROID_GETREWARD and ANDROID_GETORDER (false by default); pay
// never reports a purchase, and no ad is shown: its reward callback is typed by hand (README).
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public void Call(string methodName, params object[] args)
        {
            Console.WriteLine("[android] " + methodName + "(" + string.Join(", ", args) + ")");
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            string answer = Environment.GetEnvironmentVariable("ANDROID_" + methodName.ToUpperInvariant());
            if (methodName == "getChannel")
            {
                answer = answer ?? "none";
            }
            return answer == null ? default(T) : (T)Convert.ChangeType(answer, typeof(T));
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)(object)new AndroidJavaObject();
        }
    }
}
