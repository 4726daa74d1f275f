// Stand-in for UnityEngine.UI.InputField: setting text fires onValueChanged (as Unity does) and records the change for the
// player; onEndEdit fires when the player's `type` command leaves the field.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class InputField : MonoBehaviour
    {
        public class OnChangeEvent : UnityEvent<string> { }
        public class SubmitEvent : UnityEvent<string> { }
        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();

        string m_Text = "";
        public string text
        {
            get { return m_Text; }
            set
            {
                if (value == null) value = "";
                if (m_Text == value) return;
                Player.TextChanged(this, name, m_Text, value);
                m_Text = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}
