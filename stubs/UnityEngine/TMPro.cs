// Stand-in for TMPro (TextMesh Pro): TMP_Text keeps its text for the dump, TMP_InputField the text that typing
// (EngineHost.Type) sets. Nothing is drawn.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public abstract class TMP_Text : MaskableGraphic
    {
        [SerializeField] private string m_text = "";

        public string text
        {
            get { return m_text; }
            set { m_text = value ?? ""; SetVerticesDirty(); }
        }
    }

    public class TMP_InputField : Selectable
    {
        [SerializeField] private string m_Text = "";

        protected TMP_InputField() { }

        public string text { get { return m_Text; } }

        /// <summary>Typing sets the text.</summary>
        internal void TypeText(string value) { m_Text = value ?? ""; }
    }
}
