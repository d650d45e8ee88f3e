// Stand-in for Unity's UI (UnityEngine.UI) and its pointer events (UnityEngine.EventSystems):
// the values the scripts read and write; the host delivers the clicks and drags.

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
    }

    public class Text : Graphic
    {
        public string text;
    }

    public class Button : MonoBehaviour
    {
    }

    public class Toggle : MonoBehaviour
    {
        public bool isOn;
    }

    public class InputField : MonoBehaviour
    {
        string value = "";

        public int characterLimit;

        /// <summary>Cut to characterLimit when that is above 0, as typing into the field is.</summary>
        public string text
        {
            get => value;
            set => this.value = characterLimit > 0 && value.Length > characterLimit ? value.Substring(0, characterLimit) : value;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
