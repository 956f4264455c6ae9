// A stand-in for the Unity engine's UI text, which can't be had here: it holds the text shown.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
