// Stand-in for Unity UI graphics (UnityEngine.UI Graphic, Text, Image): they hold what is set on them and draw nothing;
// a Text records each change of its text for the player to print.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Text : Graphic
    {
        string m_Text = "";
        internal Component owner; // the control whose default child this is (a Button's label)
        public string text
        {
            get { return m_Text; }
            set
            {
                if (value == null) value = "";
                if (m_Text == value) return;
                Player.TextChanged(this, owner != null ? owner.name + "/" + name : name, m_Text, value);
                m_Text = value;
            }
        }
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }
}
