// Stand-in for the Spine runtime (Spine, Spine.Unity): the types that src/ names; nothing animates.
namespace Spine
{
    public class TrackEntry
    {
    }
}

namespace Spine.Unity
{
    public class SkeletonAnimation : UnityEngine.MonoBehaviour
    {
    }
}
