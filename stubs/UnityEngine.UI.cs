// Stand-in for Unity's UI components (UnityEngine.UI): plain holders of what a screen shows, only
// the members that the scripts call. Nothing is drawn. Texts are set on the main thread only.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        string Texto = "";

        public string text
        {
            get { return Texto; }
            set { Hilo_Principal.Comprobar("set_text"); Texto = value; }
        }
    }

    public class InputField : Component
    {
        string Texto = "";

        public string text
        {
            get { return Texto; }
            set { Hilo_Principal.Comprobar("set_text"); Texto = value; }
        }

        public bool interactable = true;
    }

    public class Image : Component
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class Button : Component
    {
        public bool interactable = true;
    }

    public class Toggle : Component
    {
        public bool interactable = true;
    }

    public class Dropdown : Component
    {
        public Text captionText = new GameObject("captionText").AddComponent<Text>();
    }

    public struct ColorBlock
    {
    }
}
