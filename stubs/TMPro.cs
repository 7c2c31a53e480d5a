// Stand-in for TextMesh Pro (TMPro): its 3D and canvas text components.
using UnityEngine;

namespace TMPro
{
    public class TextMeshPro : MonoBehaviour
    {
        public string text;
    }

    public class TextMeshProUGUI : MonoBehaviour
    {
        public string text;
    }
}
