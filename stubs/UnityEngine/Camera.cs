// Stand-in for the Unity engine's Camera and Screen: an orthographic projection computed from the camera's transform,
// orthographicSize and the screen size; nothing is rendered.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width = 1920;
        public static int height = 1080;
    }

    public class Camera : Behaviour
    {
        internal static readonly List<Camera> all = new List<Camera>();
        public Camera() { all.Add(this); }

        public bool orthographic = true;
        public float orthographicSize = 5f;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        public float aspect => (float)Screen.width / Screen.height;

        // The enabled camera on the active object tagged "MainCamera".
        public static Camera main
        {
            get
            {
                all.RemoveAll(c => c.destroyed);
                return all.FirstOrDefault(c => c.gameObject != null && c.enabled && c.gameObject.tag == "MainCamera" && c.gameObject.activeInHierarchy);
            }
        }

        float HalfH => orthographicSize;
        float HalfW => orthographicSize * aspect;

        // Screen pixels (x right, y up, z = distance in front of the camera) to the camera's local frame.
        Vector3 ScreenToLocal(Vector3 p) =>
            new Vector3((p.x / Screen.width - 0.5f) * 2f * HalfW, (p.y / Screen.height - 0.5f) * 2f * HalfH, p.z);

        public Vector3 ScreenToWorldPoint(Vector3 p) => transform.position + transform.rotation * ScreenToLocal(p);
        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (w - transform.position);
            return new Vector3((l.x / (2f * HalfW) + 0.5f) * Screen.width, (l.y / (2f * HalfH) + 0.5f) * Screen.height, l.z);
        }
        public Vector3 ScreenToViewportPoint(Vector3 p) => new Vector3(p.x / Screen.width, p.y / Screen.height, p.z);
        public Ray ScreenPointToRay(Vector3 p) => new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane)), transform.forward);
    }
}
