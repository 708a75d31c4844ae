// Stand-in for UnityEngine.EventSystems: UIBehaviour (the base of the UI components, with the life cycle methods they
// override), the pointer event data and handler interfaces, EventSystem (with what lies under the finger), and ExecuteEvents, which delivers an event
// to the enabled handlers on an object.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected UIBehaviour() { }
        protected virtual void Start() { }
        protected virtual void OnEnable() { }
        public virtual bool IsActive() { return isActiveAndEnabled; }
    }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        public Vector2 position { get; set; }
    }

    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }

    public class EventSystem : UIBehaviour
    {
        static EventSystem s_kCurrent;

        /// <summary>The scene's event system, made on demand (the launch scene that held it is not written).</summary>
        public static EventSystem current
        {
            get
            {
                if (s_kCurrent == null) s_kCurrent = new GameObject("EventSystem").AddComponent<EventSystem>();
                return s_kCurrent;
            }
        }

        /// <summary>What lies under the finger: the touched object and each one above it, the touched first.</summary>
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            raycastResults.Clear();
            for (Transform t = Input.s_kTouched == null ? null : Input.s_kTouched.transform; t != null; t = t.parent)
                raycastResults.Add(new RaycastResult { gameObject = t.gameObject });
        }
    }

    public struct RaycastResult
    {
        public GameObject gameObject { get; set; }
    }

    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

        public static EventFunction<IPointerDownHandler> pointerDownHandler { get { return (h, e) => h.OnPointerDown((PointerEventData)e); } }
        public static EventFunction<IPointerUpHandler> pointerUpHandler { get { return (h, e) => h.OnPointerUp((PointerEventData)e); } }
        public static EventFunction<IPointerClickHandler> pointerClickHandler { get { return (h, e) => h.OnPointerClick((PointerEventData)e); } }
        public static EventFunction<IBeginDragHandler> beginDragHandler { get { return (h, e) => h.OnBeginDrag((PointerEventData)e); } }
        public static EventFunction<IDragHandler> dragHandler { get { return (h, e) => h.OnDrag((PointerEventData)e); } }
        public static EventFunction<IEndDragHandler> endDragHandler { get { return (h, e) => h.OnEndDrag((PointerEventData)e); } }

        /// <summary>Calls the function on each active and enabled component of the target that handles T; false if none does.</summary>
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            if (target == null) return false;
            bool bAny = false;
            foreach (Component c in target.m_kComponents.ToArray())
            {
                if (c.m_bDestroyed || !(c is T)) continue;
                if (c is Behaviour && !((Behaviour)c).isActiveAndEnabled) continue;
                functor((T)(object)c, eventData);
                bAny = true;
            }
            return bAny;
        }

        /// <summary>The object at or above root that has a component handling T.</summary>
        internal static GameObject GetEventHandler<T>(GameObject root) where T : IEventSystemHandler
        {
            for (Transform t = root.transform; t != null; t = t.parent)
                foreach (Component c in t.gameObject.m_kComponents)
                    if (!c.m_bDestroyed && c is T) return t.gameObject;
            return null;
        }
    }
}
