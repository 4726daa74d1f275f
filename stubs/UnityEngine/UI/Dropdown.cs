// Stand-in for UnityEngine.UI.Dropdown: a list of options and the chosen index; setting value to another index fires
// onValueChanged, clamped to the options as Unity does. The scene's own option lists are not known here, so a dropdown
// that the code never filled takes any index.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Dropdown : MonoBehaviour
    {
        public class OptionData
        {
            public string text { get; set; }
            public OptionData(string text) { this.text = text; }
        }
        public class DropdownEvent : UnityEvent<int> { }

        public List<OptionData> options { get; set; } = new List<OptionData>();
        public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();

        int m_Value;
        public int value
        {
            get { return m_Value; }
            set
            {
                if (value == m_Value) return;
                m_Value = options.Count == 0 ? value : Mathf.Clamp(value, 0, options.Count - 1);
                onValueChanged.Invoke(m_Value);
            }
        }

        public void AddOptions(List<string> items) { foreach (var s in items) options.Add(new OptionData(s)); }
        public void ClearOptions() { options.Clear(); m_Value = 0; }
    }
}
