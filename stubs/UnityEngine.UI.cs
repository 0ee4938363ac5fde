// Stand-in for the Unity engine's UI text (namespace UnityEngine.UI): a change of text is printed.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        string shown = "";
        public string text
        {
            get { return shown; }
            set { if (shown != value) { shown = value; Engine.Print("text " + gameObject.name + ": " + value); } }
        }
    }
}
