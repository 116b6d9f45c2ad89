// Stand-in for Unity's UI and event system (namespaces UnityEngine.UI, UnityEngine.EventSystems):
// the members src/ uses, holding their state for player/ to print.
namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }

    public class PointerEventData { }

    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }
}

namespace UnityEngine.UI
{
    public class Graphic : EventSystems.UIBehaviour
    {
        public Color color = Color.white;
        public Material material = new Material();
        public RectTransform rectTransform { get { return gameObject.GetComponent<RectTransform>(); } }
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic { }

    public class Selectable : EventSystems.UIBehaviour { }

    public class Button : Selectable { }

    /// <summary>Setting text also sets the text component's text, as typing into the field does.</summary>
    public class InputField : Selectable
    {
        public Text textComponent;
        string value = "";

        public string text
        {
            get { return value; }
            set
            {
                this.value = value ?? "";
                if (textComponent != null) textComponent.text = this.value;
            }
        }
    }
}
