// Stand-in for UnityEngine.UI.Button and Toggle: a Button is made like Unity's default one (an Image on it and a
// child "Text"); onClick / onValueChanged listeners really fire.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

        void Awake()
        {
            if (GetComponent<Image>() == null) gameObject.AddComponent<Image>();
            if (GetComponentInChildren<Text>() == null)
            {
                var label = new GameObject("Text");
                label.transform.parent = transform;
                label.AddComponent<Text>().owner = this;
            }
        }
    }

    public class Toggle : MonoBehaviour
    {
        public class ToggleEvent : UnityEvent<bool> { }
        public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();
        bool m_IsOn;
        public bool isOn
        {
            get { return m_IsOn; }
            set { if (m_IsOn == value) return; m_IsOn = value; onValueChanged.Invoke(value); }
        }
    }
}
