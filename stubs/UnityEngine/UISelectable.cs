// Stand-in for UnityEngine.UI's controls: Selectable, Button, Toggle, InputField, Dropdown and Slider. They keep their
// state and fire their events when changed by code, by a pointer (ExecuteEvents, EngineHost.Click) or by typing
// (EngineHost.Type).
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        [SerializeField] private bool m_Interactable = true;
        [SerializeField] private Graphic m_TargetGraphic;

        protected Selectable() { }

        public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }

        /// <summary>The Image the control tints: its target graphic, else the Image on its object (made blank on a placeholder).</summary>
        public Image image
        {
            get
            {
                if (m_TargetGraphic == null) m_TargetGraphic = gameObject.GetComponent<Image>();
                return m_TargetGraphic as Image;
            }
        }

        public virtual bool IsInteractable() { return m_Interactable; }

        public virtual void OnPointerDown(PointerEventData eventData) { }
        public virtual void OnPointerUp(PointerEventData eventData) { }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent { }

        [SerializeField] private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        protected Button() { }

        public ButtonClickedEvent onClick { get { return m_OnClick; } }

        /// <summary>A click runs onClick if the button is active and interactable.</summary>
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (!IsActive() || !IsInteractable()) return;
            try { m_OnClick.Invoke(); }
            catch (Exception e) { Debug.LogException(e); }
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool> { }

        [SerializeField] private bool m_IsOn;
        [SerializeField] private ToggleGroup m_Group;
        public ToggleEvent onValueChanged = new ToggleEvent();

        protected Toggle() { }

        /// <summary>The group of which one toggle is on at a time.</summary>
        public ToggleGroup group { get { return m_Group; } set { m_Group = value; } }

        /// <summary>Setting a new value fires onValueChanged; turned on, it first turns off the others of its group, and the
        /// one toggle on in its group stays on.</summary>
        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                if (m_IsOn == value) return;
                if (m_Group != null && !value) return;
                m_IsOn = value;
                if (m_Group != null)
                    foreach (Toggle t in m_Group.GetComponentsInChildren<Toggle>(true))
                        if (t != this && t.m_Group == m_Group && t.m_IsOn) { t.m_IsOn = false; t.onValueChanged.Invoke(false); }
                onValueChanged.Invoke(m_IsOn);
            }
        }

        /// <summary>A click flips isOn if the toggle is active and interactable.</summary>
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (!IsActive() || !IsInteractable()) return;
            try { isOn = !isOn; }
            catch (Exception e) { Debug.LogException(e); }
        }
    }

    /// <summary>Holds toggles (on it or below) of which one is on at a time.</summary>
    public class ToggleGroup : UIBehaviour
    {
        protected ToggleGroup() { }
    }

    public class InputField : Selectable
    {
        [Serializable] public class OnChangeEvent : UnityEvent<string> { }

        [SerializeField] private string m_Text = "";

        [SerializeField] private OnChangeEvent m_OnValueChanged = new OnChangeEvent();

        protected InputField() { }

        /// <summary>Setting a new text fires onValueChanged.</summary>
        public string text
        {
            get { return m_Text; }
            set
            {
                value = value ?? "";
                if (m_Text == value) return;
                m_Text = value;
                m_OnValueChanged.Invoke(m_Text);
            }
        }

        public OnChangeEvent onValueChanged { get { return m_OnValueChanged; } }

        /// <summary>Typing: the text is set, firing onValueChanged.</summary>
        internal void TypeText(string value)
        {
            try { text = value; }
            catch (Exception e) { Debug.LogException(e); }
        }
    }

    public class Dropdown : Selectable
    {
        [Serializable]
        public class OptionData
        {
            [SerializeField] private string m_Text;
            [SerializeField] private Sprite m_Image;
            public string text { get { return m_Text; } set { m_Text = value; } }
            public Sprite image { get { return m_Image; } set { m_Image = value; } }
        }

        [Serializable] public class DropdownEvent : UnityEvent<int> { }

        [SerializeField] private Text m_CaptionText;
        [SerializeField] private int m_Value;
        // A blank dropdown holds one blank option, as the game's dropdowns come with their "all" entry
        // (the screens read options[0] and add their own while it is the only one).
        [SerializeField] private List<OptionData> m_Options = new List<OptionData>() { new OptionData() };
        [SerializeField] private DropdownEvent m_OnValueChanged = new DropdownEvent();

        protected Dropdown() { }

        /// <summary>On a placeholder with none, its blank "Label" child's Text, as the dropdown template has one.</summary>
        public Text captionText
        {
            get
            {
                if (m_CaptionText == null && gameObject.m_bPlaceholder)
                {
                    m_CaptionText = transform.Find("Label").GetComponent<Text>();
                    RefreshShownValue();
                }
                return m_CaptionText;
            }
            set { m_CaptionText = value; RefreshShownValue(); }
        }
        public List<OptionData> options { get { return m_Options; } set { m_Options = value; RefreshShownValue(); } }
        public DropdownEvent onValueChanged { get { return m_OnValueChanged; } }

        /// <summary>The chosen option's index, kept within the options; a new value shows its text in the caption and fires onValueChanged.</summary>
        public int value
        {
            get { return m_Value; }
            set
            {
                if (value == m_Value || m_Options.Count == 0) return;
                m_Value = Mathf.Clamp(value, 0, m_Options.Count - 1);
                RefreshShownValue();
                m_OnValueChanged.Invoke(m_Value);
            }
        }

        void RefreshShownValue()
        {
            if (m_CaptionText == null) return;
            m_CaptionText.text = m_Options.Count > 0 ? m_Options[Mathf.Clamp(m_Value, 0, m_Options.Count - 1)].text ?? "" : "";
        }

        protected override void Start() { RefreshShownValue(); }
    }

    public class Slider : Selectable
    {
        [Serializable] public class SliderEvent : UnityEvent<float> { }

        [SerializeField] private float m_MinValue;
        [SerializeField] private float m_MaxValue = 1f;
        [SerializeField] private float m_Value;
        [SerializeField] private SliderEvent m_OnValueChanged = new SliderEvent();

        protected Slider() { }

        public float minValue { get { return m_MinValue; } set { m_MinValue = value; Set(m_Value); } }
        public float maxValue { get { return m_MaxValue; } set { m_MaxValue = value; Set(m_Value); } }
        public SliderEvent onValueChanged { get { return m_OnValueChanged; } }

        /// <summary>The value, kept within minValue..maxValue; a new value fires onValueChanged.</summary>
        public float value
        {
            get { return m_Value; }
            set { Set(value); }
        }

        void Set(float input)
        {
            float v = Mathf.Clamp(input, Math.Min(m_MinValue, m_MaxValue), Math.Max(m_MinValue, m_MaxValue));
            if (m_Value == v) return;
            m_Value = v;
            m_OnValueChanged.Invoke(v);
        }
    }
}
