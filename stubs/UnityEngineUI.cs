// Stand-in for Unity's UI package (UnityEngine.UI), the FlexibleGridLayoutGroup layout script and
// TextMesh Pro (TMPro): only the members that the game's scripts call. Nothing is drawn: a text
// is what the start in player/ prints.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class Text : Component
    {
        public string text = "";
        public Color color = new Color(0f, 0f, 0f, 1f);
    }

    /// <summary>
    /// What a player can press or select; while not interactable it takes no press.
    /// </summary>
    public class Selectable : Component
    {
        public bool interactable = true;

        public Image image
        {
            get { return GetComponent<Image>(); }
        }
    }

    public class Button : Selectable
    {
    }

    public class InputField : Selectable
    {
        public Text textComponent;
        public bool isFocused { get; private set; }

        /// <summary>
        /// What the player typed, shown in textComponent.
        /// </summary>
        public string text
        {
            get { return textComponent.text; }
            set { textComponent.text = value; }
        }

        public void Select()
        {
            isFocused = true;
        }
    }

    /// <summary>
    /// A layout script from outside the project; here it only holds its column count.
    /// </summary>
    public class FlexibleGridLayoutGroup : Component
    {
        public int constraintCount;
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component
    {
        public string text = "";
    }
}
