// Stand-in for the Unity engine's UI Text and Scrollbar (UnityEngine.UI): values only, no drawing.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Scrollbar : Component
    {
        public float value;
    }
}
