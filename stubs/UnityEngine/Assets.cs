// Stand-in of the Unity engine: assets (materials, textures, text, audio, bundles) and Resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class Renderer : Component
    {
        private Material m_shared;
        private bool ownsMaterial;

        // The first read gives this renderer its own copy of the shared material.
        public Material material
        {
            get
            {
                if (!ownsMaterial || m_shared == null)
                {
                    m_shared = m_shared == null ? new Material() : new Material(m_shared);
                    ownsMaterial = true;
                }
                return m_shared;
            }
            set
            {
                m_shared = value;
                ownsMaterial = true;
            }
        }

        internal override void OnCloned()
        {
            ownsMaterial = false;
        }
    }

    public class Material : Object
    {
        public Texture mainTexture;
        public Color color = Color.white;

        public Material()
        {
            name = "";
        }

        public Material(Material source)
        {
            name = source.name;
            mainTexture = source.mainTexture;
            color = source.color;
        }
    }

    public class Texture : Object
    {
        private int m_width;
        private int m_height;

        public virtual int width
        {
            get { return m_width; }
            set { m_width = value; }
        }

        public virtual int height
        {
            get { return m_height; }
            set { m_height = value; }
        }

        // Reads the size from a PNG's IHDR header; false when the bytes are no PNG.
        internal static bool PngSize(byte[] bytes, out int w, out int h)
        {
            w = 0;
            h = 0;
            byte[] sig = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
            if (bytes == null || bytes.Length < 24) return false;
            for (int i = 0; i < 8; i++)
            {
                if (bytes[i] != sig[i]) return false;
            }
            if (Encoding.ASCII.GetString(bytes, 12, 4) != "IHDR") return false;
            w = (bytes[16] << 24) | (bytes[17] << 16) | (bytes[18] << 8) | bytes[19];
            h = (bytes[20] << 24) | (bytes[21] << 16) | (bytes[22] << 8) | bytes[23];
            return true;
        }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        // A blank texture named name, sized from PNG bytes (8x8 when they are no PNG).
        internal static Texture2D Blank(string name, byte[] bytes)
        {
            int w, h;
            if (!PngSize(bytes, out w, out h))
            {
                w = 8;
                h = 8;
            }
            // Unity decodes the PNG's pixels; this texture carries only the name and size, with no
            // pixel data.
            Texture2D tex = new Texture2D(w, h);
            tex.name = name;
            return tex;
        }
    }

    public class TextAsset : Object
    {
        private string m_text = "";

        public TextAsset(string text)
        {
            m_text = text ?? "";
        }

        public string text
        {
            get { return m_text; }
        }
    }

    public class AudioClip : Object
    {
    }

    public class AssetBundle : Object
    {
        public Object mainAsset;

        public void Unload(bool unloadAllLoadedObjects)
        {
            // The argument is ignored: Unity, given true, also destroys the objects loaded from
            // the bundle, while this stub only marks the bundle itself destroyed.
            destroyed = true;
        }

        // A blank model: an asset GameObject with a Renderer, not live in the scene.
        internal static GameObject BlankModel(string name)
        {
            GameObject go = new GameObject(name, true);
            go.AddComponent<Renderer>();
            return go;
        }
    }

    public static class Resources
    {
        private static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        private static string Root
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Resources"); }
        }

        // Found by path without extension under Resources/ next to the running assembly; null when none.
        public static Object Load(string path)
        {
            Object cached;
            if (cache.TryGetValue(path, out cached) && cached != null) return cached;
            string basePath = Path.Combine(Root, path);
            string name = Path.GetFileName(path);
            Object found = null;
            foreach (string ext in new string[] { ".txt", ".xml", ".json" })
            {
                if (File.Exists(basePath + ext))
                {
                    found = new TextAsset(File.ReadAllText(basePath + ext));
                    break;
                }
            }
            if (found == null && File.Exists(basePath + ".png"))
            {
                found = Texture2D.Blank(name, File.ReadAllBytes(basePath + ".png"));
            }
            if (found == null && File.Exists(basePath + ".prefab"))
            {
                // Unity loads the prefab's full hierarchy and components; here any .prefab file
                // gives an object holding just a Transform and a Renderer.
                found = AssetBundle.BlankModel(name);
            }
            if (found == null) return null;
            found.name = name;
            cache[path] = found;
            return found;
        }

        internal static void ClearCache()
        {
            cache.Clear();
        }
    }
}
