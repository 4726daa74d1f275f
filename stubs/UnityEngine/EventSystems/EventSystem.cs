// Stand-in for UnityEngine.EventSystems.EventSystem: the clicks the player sends to the 3D view are never over a UI panel.
namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current { get; } = new EventSystem();
        public bool IsPointerOverGameObject() { return false; }
    }
}
