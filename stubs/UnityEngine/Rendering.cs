// Stand-in for the Unity engine's rendering and physics parts: meshes, renderers, materials, line and text meshes,
// sprites, textures and colliders hold what is set on them and draw nothing; Physics.Raycast hits the object the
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
        public Shader shader;
        public Color color = Color.white;
        public Texture mainTexture;
        internal Material() { }
        public Material(Shader shader) { this.shader = shader; name = shader?.name ?? ""; }
        public Material(Material source) { shader = source.shader; color = source.color; mainTexture = source.mainTexture; name = source.name; }
        public void SetColor(string prop, Color c) { if (prop == "_Color") color = c; }
        public Color GetColor(string prop) => color;
    }

    public class Texture : Object { public int width, height; }
    public class Texture2D : Texture
    {
        internal Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect };
    }

    public class Font : Object { }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public int[] triangles = new int[0];
        public Vector3[] normals = new Vector3[0];
        public Vector2[] uv = new Vector2[0];
        public Color[] colors = new Color[0];
        public Mesh() { }
        public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; normals = new Vector3[0]; uv = new Vector2[0]; colors = new Color[0]; }
        public void RecalculateNormals() { }
        public void RecalculateBounds() { }
        public void SetTriangles(int[] t, int submesh) { triangles = t; }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh = new Mesh();
        public Mesh sharedMesh { get => mesh; set => mesh = value; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
        public Material sharedMaterial { get => material; set => material = value; }
        public Material[] materials { get => new[] { material }; set => material = value.Length > 0 ? value[0] : null; }
        public int sortingOrder;
    }

    public class MeshRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        Vector3[] points = new Vector3[2];
        public float startWidth = 1f, endWidth = 1f, widthMultiplier = 1f;
        public Color startColor = Color.white, endColor = Color.white;
        public bool useWorldSpace = true, loop;
        public int positionCount { get => points.Length; set => Array.Resize(ref points, value); }
        public void SetPosition(int i, Vector3 p) => points[i] = p;
        public Vector3 GetPosition(int i) => points[i];
        public void SetPositions(Vector3[] p) { if (p.Length > points.Length) Array.Resize(ref points, p.Length); Array.Copy(p, points, p.Length); }
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum TextAlignment { Left, Center, Right }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    public class TextMesh : Component
    {
        public string text = "";
        public int fontSize;
        public float characterSize = 1f;
        public Color color = Color.white;
        public TextAnchor anchor;
        public TextAlignment alignment;
        public FontStyle fontStyle;
        public Font font;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }
    public class BoxCollider : Collider { public Vector3 center = Vector3.zero, size = Vector3.one; }
    public class SphereCollider : Collider { public Vector3 center = Vector3.zero; public float radius = 0.5f; }
    public class CapsuleCollider : Collider { public Vector3 center = Vector3.zero; public float radius = 0.5f, height = 2f; public int direction = 1; }
    public class MeshCollider : Collider { public Mesh sharedMesh; public bool convex; }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Transform transform => collider?.transform;
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
        public float distance { get; internal set; }
    }

    public static class Physics
    {
        // Player: the object the next clicks land on in the 3D view (null: nothing); stays until set again.
        public static GameObject pickTarget;

        static bool Hit(Vector3 origin, Vector3 dir, float maxDistance, out RaycastHit hit)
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
            Vector3 p = c.transform.position;
            float d = Vector3.Distance(origin, p);
            if (d > maxDistance) return false;
            hit = new RaycastHit { collider = c, point = p, normal = -dir.normalized, distance = d };
            return true;
        }
        static Collider Enabled(Collider c) => c != null && c.enabled ? c : null;

        public static bool Raycast(Ray ray) => Hit(ray.origin, ray.direction, float.PositiveInfinity, out _);
        public static bool Raycast(Ray ray, out RaycastHit hit) => Hit(ray.origin, ray.direction, float.PositiveInfinity, out hit);
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) => Hit(ray.origin, ray.direction, maxDistance, out hit);
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask) => Hit(ray.origin, ray.direction, maxDistance, out hit);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit) => Hit(origin, direction, float.PositiveInfinity, out hit);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance) => Hit(origin, direction, maxDistance, out hit);
        public static RaycastHit[] RaycastAll(Ray ray) => Hit(ray.origin, ray.direction, float.PositiveInfinity, out RaycastHit h) ? new[] { h } : new RaycastHit[0];
    }
}
