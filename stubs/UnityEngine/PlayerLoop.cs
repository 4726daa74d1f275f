// Stand-in for the Unity engine's player loop: runs the frames (Start, Update, coroutines, LateUpdate) for the
// player and the tests, and resets the scene between tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        // Exceptions thrown by the program's messages (Awake, Start, Update...): Unity logs them and goes on, so does this.
        public static readonly List<Exception> errors = new List<Exception>();

        static Behaviour[] Live() => Scene.objects.ToArray().SelectMany(g => g.components.ToArray()).OfType<Behaviour>().ToArray();
        static bool Runs(Behaviour b) => !b.destroyed && b.enabledField && b.gameObject.activeInHierarchy;

        // One frame: Start the pending behaviours, Update, coroutines, LateUpdate; then the one-frame input state
        // (button down) is cleared.
        public static void RunFrame()
        {
            Time.frameCount++;
            foreach (Behaviour b in Live()) if (!b.started && b.awoken && Runs(b)) { b.started = true; Behaviour.Send(b, "Start"); }
            foreach (Behaviour b in Live()) if (b.started && Runs(b)) Behaviour.Send(b, "Update");
            foreach (Coroutine c in coroutines.ToArray()) if (!c.done) Step(c);
            coroutines.RemoveAll(c => c.done);
            foreach (Behaviour b in Live()) if (b.started && Runs(b)) Behaviour.Send(b, "LateUpdate");
            Input.EndFrame();
        }

        // A coroutine runs to its next yield; a yielded IEnumerator runs nested; anything else waits one frame.
        internal static void Step(Coroutine c)
        {
            if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.done = true; return; }
            while (c.stack.Count > 0)
            {
                IEnumerator e = c.stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex) { Behaviour.Report(ex); c.done = true; return; }
                if (!more) { c.stack.Pop(); continue; }
                if (e.Current is IEnumerator inner) { c.stack.Push(inner); continue; }
                return;
            }
            c.done = true;
        }

        // A fresh scene: every object gone (no messages sent), input, pick target, quit flag, frame count and errors cleared.
        public static void Reset()
        {
            foreach (GameObject g in Scene.objects) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }
            Scene.objects.Clear();
            Camera.all.Clear();
            coroutines.Clear(); errors.Clear();
            Input.Reset();
            Physics.pickTarget = null;
            Application.Reset();
            Time.frameCount = 0;
        }
    }
}
