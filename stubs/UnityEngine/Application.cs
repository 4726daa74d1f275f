// Stand-in for the Unity engine's Application, Resources/TextAsset, Time and ScreenCapture of a desktop player.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public static class Application
    {
        // As in a desktop build: "<working folder>/<program name>_Data".
        public static string dataPath => Path.Combine(Directory.GetCurrentDirectory(), "Assembly-CSharp_Data");
        public static event Func<bool> wantsToQuit;
        // Read by the player loop: the program asked to quit.
        public static bool isQuitting;

        public static void Quit()
        {
            if (wantsToQuit != null && wantsToQuit.GetInvocationList().Cast<Func<bool>>().Any(f => !f())) return;
            isQuitting = true;
            foreach (Object o in Object.FindObjectsOfType(typeof(Behaviour))) Behaviour.Send((Behaviour)o, "OnApplicationQuit");
        }
        internal static void Reset() { isQuitting = false; wantsToQuit = null; }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; } = "";
        public TextAsset(string text) { this.text = text; }
        public override string ToString() => text;
    }

    public static class Resources
    {
        // Resources/<name>.* beside the program.
        public static Object Load(string path, Type type)
        {
            string full = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir)) return null;
            string file = Directory.GetFiles(dir, Path.GetFileName(full) + ".*").OrderBy(f => f).FirstOrDefault();
            // Only a TextAsset can come back from this stub: asking for a type that TextAsset
            // can't be assigned to, such as a texture, gives null, where Unity would load that
            // kind of asset.
            if (file == null || !type.IsAssignableFrom(typeof(TextAsset))) return null;
            return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
        }
    }

    public static class Time
    {
        public static int frameCount { get; internal set; }
    }

    public static class ScreenCapture
    {
        // Writes a blank (white) PNG of the screen size times superSize.
        public static void CaptureScreenshot(string path, int superSize = 1)
        {
            int w = Screen.width * Math.Max(superSize, 1), h = Screen.height * Math.Max(superSize, 1);
            int rowBytes = (w + 7) / 8;                     // 1-bit greyscale
            var raw = new MemoryStream();
            using (var z = new ZLibStream(raw, CompressionLevel.Optimal, true))
            {
                byte[] row = new byte[rowBytes + 1];          // filter byte 0, then all-white pixels
                for (int i = 1; i < row.Length; i++) row[i] = 0xFF;
                for (int y = 0; y < h; y++) z.Write(row, 0, row.Length);
            }
            // The PNG is on disk once this call returns; in a Unity player the capture is taken
            // after the frame has rendered, so the file only appears later.
            using var f = new FileStream(path, FileMode.Create);
            f.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });
            var ihdr = new List<byte>();
            ihdr.AddRange(BE(w)); ihdr.AddRange(BE(h));
            ihdr.AddRange(new byte[] { 1, 0, 0, 0, 0 });   // bit depth 1, greyscale, deflate, filter 0, no interlace
            Chunk(f, "IHDR", ihdr.ToArray());
            Chunk(f, "IDAT", raw.ToArray());
            Chunk(f, "IEND", new byte[0]);
        }

        static byte[] BE(int v) => new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };
        static void Chunk(Stream s, string type, byte[] data)
        {
            byte[] t = Encoding.ASCII.GetBytes(type);
            s.Write(BE(data.Length));
            s.Write(t); s.Write(data);
            uint crc = 0xFFFFFFFF;
            foreach (byte b in t.Concat(data))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
            }
            s.Write(BE((int)~crc));
        }
    }
}
