// Stand-in for TextMeshPro (TMPro): text components that keep what the scripts set; nothing is drawn.
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : Component
    {
        public string text = "";
    }

    public class TextMeshPro : Component
    {
        public string text = "";
        public float alpha = 1;
        public Color color = Color.white;
    }
}
