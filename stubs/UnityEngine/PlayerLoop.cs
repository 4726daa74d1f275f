// Stand-in for the Unity engine's player loop: runs the frames (Start, Update) for the player and the tests, and
// resets the scene between tests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        // Exceptions thrown by the program's messages (Awake, Start, Update...): Unity logs them and goes on, so does this.
        public static readonly List<Exception> errors = new List<Exception>();

        static Behaviour[] Live() => Scene.objects.ToArray().SelectMany(g => g.components.ToArray()).OfType<Behaviour>().ToArray();
        static bool Runs(Behaviour b) => !b.destroyed && b.enabledField && b.gameObject.activeInHierarchy;

        // One frame: Start the pending behaviours, Update; then the one-frame input state (button down) is cleared.
        public static void RunFrame()
        {
            Time.frameCount++;
            foreach (Behaviour b in Live()) if (!b.started && b.awoken && Runs(b)) { b.started = true; Behaviour.Send(b, "Start"); }
            foreach (Behaviour b in Live()) if (b.started && Runs(b)) Behaviour.Send(b, "Update");
            Input.EndFrame();
        }

        // A fresh scene: every object gone (no messages sent), input, pick target, quit flag, frame count and errors cleared.
        public static void Reset()
        {
            foreach (GameObject g in Scene.objects) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }
            Scene.objects.Clear();
            Camera.all.Clear();
            errors.Clear();
            Input.Reset();
            Physics.pickTarget = null;
            Application.Reset();
            Time.frameCount = 0;
        }
    }
}
