// Not part of the engine's API: the small driver the host program and the other stand-ins use to run the engine
// stand-in's frames and to act on its UI (dump the active tree, click, touch, type, drag, slide).
using System;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class EngineHost
    {
        static string s_sDataFolder;

        /// <summary>Root of persistentDataPath and streamingAssetsPath (default: "GameData" beside the program).</summary>
        public static string DataFolder
        {
            get
            {
                if (s_sDataFolder == null) s_sDataFolder = Path.Combine(AppContext.BaseDirectory, "GameData");
                return s_sDataFolder;
            }
            set { s_sDataFolder = value; }
        }

        /// <summary>Raised once per frame after Update (and coroutines and LateUpdate), with the scaled delta.</summary>
        public static event Action<float> OnFrame;

        internal static void RaiseFrame(float deltaTime)
        {
            Action<float> a = OnFrame;
            if (a == null) return;
            foreach (Action<float> h in a.GetInvocationList())
            {
                try { h(deltaTime); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }

        /// <summary>One frame: Time, Start of new behaviours, Update, coroutines, engine components, LateUpdate, OnFrame,
        /// end-of-frame coroutines, pending Destroy.</summary>
        public static void Frame(float deltaTime) { SceneRunner.Frame(deltaTime); }

        /// <summary>The active scene tree, one line per active GameObject indented by depth, with each Text's text ("..."),
        /// InputField text ([input "..."]), Toggle state ([toggle on|off]), and markers for buttons ([button], [button disabled]),
        /// sliders, dropdowns and screens that take no input ([no input]).</summary>
        public static string Dump()
        {
            StringBuilder sb = new StringBuilder();
            foreach (GameObject root in SceneRunner.Roots.ToArray()) DumpNode(root, 0, sb);
            return sb.ToString();
        }

        static void DumpNode(GameObject go, int depth, StringBuilder sb)
        {
            if (go.m_bDestroyed || !go.m_bActiveSelf) return;
            sb.Append(' ', depth * 2).Append(go.name);
            foreach (Component c in go.m_kComponents)
            {
                if (c.m_bDestroyed) continue;
                if (c is InputField) sb.Append(" [input \"").Append(Escape(((InputField)c).text)).Append("\"]");
                else if (c is TMPro.TMP_InputField) sb.Append(" [input \"").Append(Escape(((TMPro.TMP_InputField)c).text)).Append("\"]");
                else if (c is Text) sb.Append(" \"").Append(Escape(((Text)c).text)).Append('"');
                else if (c is TMPro.TMP_Text) sb.Append(" \"").Append(Escape(((TMPro.TMP_Text)c).text)).Append('"');
                else if (c is Toggle) sb.Append(((Toggle)c).isOn ? " [toggle on]" : " [toggle off]");
                else if (c is Button) sb.Append(((Button)c).IsInteractable() ? " [button]" : " [button disabled]");
                else if (c is Slider) sb.Append(" [slider ").Append(((Slider)c).value.ToString(CultureInfo.InvariantCulture)).Append(']');
                else if (c is Dropdown) sb.Append(" [dropdown ").Append(((Dropdown)c).value).Append(']');
                else if (c is GraphicRaycaster && !((GraphicRaycaster)c).enabled) sb.Append(" [no input]");
            }
            sb.Append('\n');
            foreach (Transform child in go.transform.m_kChildren.ToArray()) DumpNode(child.m_kGameObject, depth + 1, sb);
        }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "").Replace("\"", "\\\"");
        }

        /// <summary>Clicks the active GameObject at path ("A/B/C", root first) as a pointer would: pointer down, up and
        /// click go to the nearest object at or above it that handles them (a Button runs onClick, a Toggle flips).
        /// False if not found, if its screen takes no input (its GraphicRaycaster is off), if nothing there handles a
        /// click, or if its Button/Toggle is not interactable.</summary>
        public static bool Click(string path)
        {
            GameObject go = SceneRunner.FindByRootPath(path);
            if (go == null || !go.activeInHierarchy || !ReachesRaycast(go)) return false;
            GameObject down = ExecuteEvents.GetEventHandler<IPointerDownHandler>(go);
            GameObject click = ExecuteEvents.GetEventHandler<IPointerClickHandler>(go);
            if (down == null && click == null) return false;
            if (click != null)
            {
                Selectable sel = click.FindComponent(typeof(Selectable)) as Selectable;
                if (sel != null && sel.isActiveAndEnabled && sel is IPointerClickHandler && !sel.IsInteractable()) return false;
            }
            PointerEventData data = new PointerEventData(EventSystem.current);
            Send(down, data, ExecuteEvents.pointerDownHandler);
            Send(down, data, ExecuteEvents.pointerUpHandler);
            Send(click, data, ExecuteEvents.pointerClickHandler);
            return true;
        }

        /// <summary>Drags the active GameObject at path from onto the one at path to, as a finger would: pressed at from's
        /// position, moved past the drag threshold (10 pixels to the right, where the drag begins; what shows only while
        /// dragging shows then), moved to to's position and lifted there, where the drag ends (world and screen points
        /// are the same). Pointer down, begin drag, drag, up and end drag go to the nearest object at or above from that
        /// handles them (begin and end drag to the one that handles the drag). False if from is not there, no pointer
        /// reaches it or nothing there handles a drag; also false, with the finger lifted where it is, if to is not there.
        /// </summary>
        public static bool Drag(string from, string to)
        {
            GameObject go = SceneRunner.FindByRootPath(from);
            if (go == null || !go.activeInHierarchy || !ReachesRaycast(go)) return false;
            GameObject drag = ExecuteEvents.GetEventHandler<IDragHandler>(go);
            if (drag == null) return false;
            PointerEventData data = new PointerEventData(EventSystem.current);
            data.position = go.transform.position;
            Send(ExecuteEvents.GetEventHandler<IPointerDownHandler>(go), data, ExecuteEvents.pointerDownHandler);
            data.position += new Vector2(10, 0);
            Send(drag, data, ExecuteEvents.beginDragHandler);
            Send(drag, data, ExecuteEvents.dragHandler);
            GameObject target = SceneRunner.FindByRootPath(to);
            if (target != null)
            {
                data.position = target.transform.position;
                Send(drag, data, ExecuteEvents.dragHandler);
            }
            Send(ExecuteEvents.GetEventHandler<IPointerUpHandler>(go), data, ExecuteEvents.pointerUpHandler);
            Send(drag, data, ExecuteEvents.endDragHandler);
            return target != null;
        }

        /// <summary>Sets the value of the Slider at path as a finger moving its handle would, firing its onValueChanged.
        /// False if none is there, no pointer reaches it or it is not interactable.</summary>
        public static bool Slide(string path, float value)
        {
            GameObject go = SceneRunner.FindByRootPath(path);
            Slider s = go == null || !go.activeInHierarchy || !ReachesRaycast(go) ? null : go.FindComponent(typeof(Slider)) as Slider;
            if (s == null || !s.isActiveAndEnabled || !s.IsInteractable()) return false;
            using (EngineSynchronizationContext.Scope.Enter()) s.value = value;
            return true;
        }

        /// <summary>A finger on the object at the path: the mouse button is down in the next frame and up in the one
        /// after, over it. False if it is not there, not active or no pointer reaches it.</summary>
        public static bool Touch(string path)
        {
            GameObject go = SceneRunner.FindByRootPath(path);
            if (go == null || !go.activeInHierarchy || !ReachesRaycast(go)) return false;
            Input.s_kTouched = go;
            Input.s_iTouchFrames = 2;
            return true;
        }

        /// <summary>A pointer reaches the object unless the nearest GraphicRaycaster at or above it is disabled.</summary>
        static bool ReachesRaycast(GameObject go)
        {
            for (Transform t = go.transform; t != null; t = t.parent)
            {
                GraphicRaycaster r = t.gameObject.FindComponent(typeof(GraphicRaycaster)) as GraphicRaycaster;
                if (r != null) return r.isActiveAndEnabled;
            }
            return true;
        }

        static void Send<T>(GameObject target, PointerEventData data, ExecuteEvents.EventFunction<T> f) where T : IEventSystemHandler
        {
            if (target == null) return;
            using (EngineSynchronizationContext.Scope.Enter())
                try { ExecuteEvents.Execute(target, data, f); }
                catch (Exception e) { Debug.LogException(e); }
        }

        /// <summary>Sets the text of the InputField (or TMP_InputField) at path, firing its onValueChanged. False if none is there or it is not interactable.</summary>
        public static bool Type(string path, string text)
        {
            GameObject go = SceneRunner.FindByRootPath(path);
            if (go == null || !go.activeInHierarchy) return false;
            InputField f = go.FindComponent(typeof(InputField)) as InputField;
            if (f != null && f.isActiveAndEnabled)
            {
                if (!f.IsInteractable()) return false;
                using (EngineSynchronizationContext.Scope.Enter()) f.TypeText(text);
                return true;
            }
            TMPro.TMP_InputField tf = go.FindComponent(typeof(TMPro.TMP_InputField)) as TMPro.TMP_InputField;
            if (tf != null && tf.isActiveAndEnabled)
            {
                if (!tf.IsInteractable()) return false;
                using (EngineSynchronizationContext.Scope.Enter()) tf.TypeText(text);
                return true;
            }
            return false;
        }
    }
}
