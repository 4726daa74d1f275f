// Stand-in for Unity's player: the user's input comes as commands (one a line, from a file or standard input), each
// followed by one frame; it prints each Text/InputField whose text the program changed meanwhile as "name: text".
// Commands: type, choose, tick, click, pick, drag, key/hold/release, cell, print, frames (see DESIGN.md).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using SLS.Widgets.Table;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Player
    {
        // Text changes since the last command: the component, its shown name, its text before and after.
        static readonly List<(Component who, string label, string before, string after)> changes = new List<(Component, string, string, string)>();
        internal static void TextChanged(Component who, string label, string before, string after) => changes.Add((who, label, before, after));

        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        // Commands from the file args[0], else standard input, until the input ends or the program quits.
        public static void Run(string[] args)
        {
            TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
            string line;
            while (!Application.isQuitting && (line = input.ReadLine()) != null)
                foreach (string s in Do(line)) Console.WriteLine(s);
        }

        // One command and its frame(s); returns the printed lines. The scene's first frame (Start) runs before it.
        public static List<string> Do(string line)
        {
            var output = new List<string>();
            line = line.Trim();
            if (line == "" || line.StartsWith("#")) return output;
            if (Time.frameCount == 0) PlayerLoop.RunFrame();
            changes.Clear();
            int errors = PlayerLoop.errors.Count;
            try { Command(line, output); }
            catch (Exception ex) { output.Add("error: " + (ex is TargetInvocationException t ? t.InnerException : ex).Message); }
            var seen = new HashSet<Component>();
            foreach (var c in changes)
            {
                if (!seen.Add(c.who)) continue;
                string last = changes.Last(x => x.who == c.who).after;
                if (last != c.before) output.Add(c.label + ": " + last);
            }
            changes.Clear();
            foreach (Exception ex in PlayerLoop.errors.Skip(errors)) output.Add("error: " + ex.GetType().Name + ": " + ex.Message);
            return output;
        }

        static void Command(string line, List<string> output)
        {
            string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            string Rest(int n) => string.Join(" ", line.Split((char[])null, n + 1, StringSplitOptions.RemoveEmptyEntries).Skip(n)); // text after n words
            switch (w[0])
            {
                case "type":
                    {
                        var f = (InputField)Resolve(w[1]);
                        string text = Rest(2);
                        int n = changes.Count;
                        f.text = text;                                  // the user's own typing is not echoed
                        if (changes.Count > n && changes[n].who == f) changes.RemoveAt(n);
                        f.onEndEdit.Invoke(text);
                        Frame();
                        break;
                    }
                case "choose": ((Dropdown)Resolve(w[1])).value = int.Parse(w[2]); Frame(); break;
                case "tick": ((Toggle)Resolve(w[1])).isOn = w[2] == "on" || w[2] == "true"; Frame(); break;
                case "click":
                    if (w.Length > 2) throw new ArgumentException("a button passes no arguments: " + Rest(2));
                    Click(w[1]);
                    Frame();
                    break;
                case "cell": ((Table)Resolve(w[1])).EditCell(int.Parse(w[2]), int.Parse(w[3]), Rest(4)); Frame(); break;
                case "print": Print(w[1], Resolve(w[1]), output); Frame(); break;
                case "frames": for (int i = int.Parse(w[1]); i > 0; i--) Frame(); break;
                case "key": Press(w[1], true); Frame(); Press(w[1], false); break;
                case "hold": Press(w[1], true); Frame(); break;
                case "release": Press(w[1], false); Frame(); break;
                case "pick":
                    {
                        GameObject g = GameObject.Find(Rest(1)) ?? throw new ArgumentException("no active object " + Rest(1));
                        Physics.pickTarget = g;
                        Transform t = g.transform;                     // the point Physics.Raycast hits: its collider's object
                        if (g.GetComponent<Collider>() == null)
                            foreach (Transform ch in t) if (ch.gameObject.activeInHierarchy && ch.GetComponent<Collider>() != null) { t = ch; break; }
                        Input.mousePosition = Camera.main.WorldToScreenPoint(t.position);
                        Input.SetMouseButton(0, true); Frame();
                        Input.SetMouseButton(0, false); Frame();
                        break;
                    }
                case "drag":
                    {
                        float[] p = w.Skip(1).Take(4).Select(s => float.Parse(s, Inv)).ToArray();
                        Vector3 a = new Vector3(p[0], p[1], 0f), b = new Vector3(p[2], p[3], 0f);
                        Physics.pickTarget = null;                     // pressed on empty space
                        Input.mousePosition = a;
                        Input.SetMouseButton(0, true); Frame();
                        const int steps = 5;
                        for (int i = 1; i <= steps; i++) { Input.mousePosition = Vector3.Lerp(a, b, (float)i / steps); Frame(); }
                        Input.SetMouseButton(0, false); Frame();
                        break;
                    }
                default: throw new ArgumentException("unknown command " + w[0]);
            }
        }

        static void Frame() => PlayerLoop.RunFrame();

        // A key, or a mouse button as KeyCode.Mouse0..2 (Mouse1: the right click that cancels a tool).
        static void Press(string key, bool down)
        {
            var k = (KeyCode)Enum.Parse(typeof(KeyCode), key);
            if (k >= KeyCode.Mouse0 && k <= KeyCode.Mouse2) Input.SetMouseButton(k - KeyCode.Mouse0, down);
            else Input.SetKey(k, down);
        }

        // What a button can press: "<Class>.<Method>", the live component's public handler with no parameters;
        // "<Class>.<button field>", the button's onClick listeners.
        static void Click(string path)
        {
            int dot = path.LastIndexOf('.');
            object owner = Resolve(path.Substring(0, dot));
            Type type = owner as Type ?? owner.GetType();
            if (owner is Type) owner = Live(type);
            string name = path.Substring(dot + 1);
            BindingFlags handlers = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            MethodInfo m = type.GetMethod(name, handlers, null, Type.EmptyTypes, null);
            if (m == null && type.GetMember(name, MemberTypes.Method, handlers).Length > 0)
                throw new ArgumentException(path + " takes parameters: a button passes none");
            if (m == null) { ((Button)Resolve(path)).onClick.Invoke(); return; }
            try { m.Invoke(owner, null); }
            catch (TargetInvocationException ex) { Behaviour.Report(ex.InnerException); }   // Unity logs it and goes on
        }

        // "<Class>.<member>[.<member>...]": the live component of that class (a static member needs none), then its members.
        static object Resolve(string path)
        {
            string[] parts = path.Split('.');
            Type type = FindType(parts[0]);
            object cur = type;
            foreach (string name in parts.Skip(1))
            {
                Type t = cur as Type ?? cur.GetType();
                FieldInfo f = t.GetField(name, All);
                PropertyInfo p = f == null ? t.GetProperty(name, All) : null;
                if (f == null && p == null) throw new ArgumentException("no member " + name + " in " + t.Name);
                bool isStatic = f != null ? f.IsStatic : p.GetGetMethod(true).IsStatic;
                object target = isStatic ? null : cur is Type ct ? Live(ct) : cur;
                cur = f != null ? f.GetValue(target) : p.GetValue(target);
            }
            return cur;
        }

        static Object Live(Type t) =>
            Object.FindObjectOfType(t) ?? Object.FindObjectsOfType(t, true).FirstOrDefault() ?? throw new ArgumentException("no live " + t.Name);

        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        static Type FindType(string name)
        {
            if (types.TryGetValue(name, out Type t)) return t;
            t = AppDomain.CurrentDomain.GetAssemblies().OrderBy(a => a == typeof(Player).Assembly)
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null).ToArray(); } })
                .FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x)) ?? throw new ArgumentException("no class " + name);
            return types[name] = t;
        }

        // What the user sees: a text, a dropdown's index and item, a toggle on/off, a panel active or not, a number,
        // a list as comma-separated values, a table's rows (blank rows left out).
        static void Print(string path, object v, List<string> output)
        {
            if (v is Table table)
            {
                output.Add(path + " = " + string.Join(" | ", table.columns.Select(c => c.headerValue)));
                foreach (Datum d in table.data)
                    if (d.elements.Skip(1).Any(e => !string.IsNullOrEmpty(e.value)))
                        output.Add("  " + string.Join(" | ", d.elements.Select(e => e.value)));
                return;
            }
            output.Add(path + " = " + Format(v));
        }

        static string Format(object v)
        {
            switch (v)
            {
                case null: return "null";
                case string s: return s;
                case Object o when o == null: return "null";
                case Text t: return t.text;
                case InputField f: return f.text;
                case Dropdown d: return d.value + (d.options.Count > 0 ? " (" + d.options[d.value].text + ")" : "");
                case Toggle t: return t.isOn ? "on" : "off";
                case GameObject g: return g.activeInHierarchy ? "active" : "inactive";
                case Component c: return c.gameObject.activeInHierarchy ? "active" : "inactive";
                case IEnumerable e: return string.Join(", ", e.Cast<object>().Select(Format));
                default: return System.Convert.ToString(v, Inv);
            }
        }
    }
}
