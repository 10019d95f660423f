// Stand-in for Unity's UI (UnityEngine.UI), its events (UnityEngine.Events) and its input events
// (UnityEngine.EventSystems): only what src/ and the player use. Nothing is drawn: a fade takes
// its target at once, and a graphic is seen while it is enabled and not faded out.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = new Color(1, 1, 1);
        public float alpha = 1;

        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { this.alpha = alpha; }
        public void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) { color = targetColor; }
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }

    // A button wired in Unity's inspector: a click calls what its onClick holds.
    public class Button : Behaviour, EventSystems.IPointerClickHandler
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
        public void OnPointerClick(EventSystems.PointerEventData eventData) { onClick.Invoke(); }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        System.Action calls;
        public void AddListener(System.Action call) { calls += call; }
        public void Invoke() { calls?.Invoke(); }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
        public Camera pressEventCamera;
    }

    public interface IPointerClickHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}
