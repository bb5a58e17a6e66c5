// Stand-in for Unity's UI (UnityEngine.UI, UnityEngine.EventSystems): the fields the scripts set and the
// start shows as text. A Button keeps the one call a click makes, as the scene's persistent listener did.
namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
        protected virtual void OnEnable() { }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public Color color = Color.white;
        public int fontSize = 14;
    }

    public class Image : Component
    {
        public Sprite sprite;
        public Color color = Color.white;

        public void SetNativeSize() { }
    }

    public class Slider : Component
    {
        float current;
        public float maxValue = 1;

        /// <summary>Kept between 0 and maxValue, as the engine's slider does.</summary>
        public float value
        {
            get => current;
            set => current = System.Math.Clamp(value, 0, maxValue);
        }
    }

    public class Button : Component
    {
        public bool interactable = true;

        /// <summary>The click: this public method of target, with argument when it takes one.</summary>
        public MonoBehaviour target;
        public string method;
        public object argument;
    }
}
