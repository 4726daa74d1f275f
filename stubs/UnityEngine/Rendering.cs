// Stand-in for the Unity engine's rendering and physics parts: meshes, renderers, materials, line and text meshes,
// sprites and colliders hold what is set on them and draw nothing; Physics.Raycast hits the object the
// player picked.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Shader : Object
    {
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material : Object
    {
        public Color color = Color.white;
        internal Material() { }
        public Material(Shader shader) { name = shader?.name ?? ""; }
    }

    public class Sprite : Object { }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public int[] triangles = new int[0];
        public Mesh() { }
        public void RecalculateNormals() { }
        public void RecalculateBounds() { }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh = new Mesh();
    }

    public class Renderer : Component
    {
        public Material material = new Material();
        public Material sharedMaterial { get => material; set => material = value; }
    }

    public class MeshRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        Vector3[] points = new Vector3[2];
        public float startWidth = 1f, endWidth = 1f;
        public Color startColor = Color.white, endColor = Color.white;
        public bool useWorldSpace = true;
        public int positionCount { get => points.Length; set => Array.Resize(ref points, value); }
        public void SetPosition(int i, Vector3 p) => points[i] = p;
        public Vector3 GetPosition(int i) => points[i];
    }

    public enum TextAnchor { MiddleCenter }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    public class TextMesh : Component
    {
        public string text = "";
        public float characterSize = 1f;
        public Color color = Color.white;
        public TextAnchor anchor;
        public FontStyle fontStyle;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }
    public class BoxCollider : Collider { public Vector3 size = Vector3.one; }
    public class SphereCollider : Collider { }
    public class CapsuleCollider : Collider { }
    public class MeshCollider : Collider { public Mesh sharedMesh; }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        // Player: the object the next clicks land on in the 3D view (null: nothing); stays until set again.
        public static GameObject pickTarget;

        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = default;
            GameObject g = pickTarget;
            // the ray meets what is drawn there now: a redraw earlier in the frame replaced the picked object by its new copy
            if ((object)g != null && !g.activeInHierarchy) g = GameObject.Find(g.name);
            if (g == null || !g.activeInHierarchy) return false;
            Collider c = Enabled(g.GetComponent<Collider>());
            for (int i = 0; c == null && i < g.transform.childCount; i++)
            {
                GameObject ch = g.transform.GetChild(i).gameObject;
                if (ch.activeInHierarchy) c = Enabled(ch.GetComponent<Collider>());
            }
            if (c == null) return false;
            hit = new RaycastHit { collider = c };
            return true;
        }
        static Collider Enabled(Collider c) => c != null && c.enabled ? c : null;
    }
}
