// Stand-in of the Unity engine: GUI elements on a 960x640 screen with its origin at the bottom left.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIElement : Behaviour
    {
        public virtual bool HitTest(Vector3 screenPosition)
        {
            return GetScreenRect().Contains(screenPosition);
        }

        public virtual Rect GetScreenRect()
        {
            return new Rect(0, 0, 0, 0);
        }

        // Live, enabled elements on objects active in the hierarchy, in creation order.
        internal static List<GUIElement> Shown()
        {
            List<GUIElement> list = new List<GUIElement>();
            foreach (GUIElement e in FindObjectsOfType<GUIElement>())
            {
                if (e.enabled) list.Add(e);
            }
            list.Sort((a, b) => a.serial.CompareTo(b.serial));
            return list;
        }
    }

    public class GUITexture : GUIElement
    {
        public Texture texture;
        public Rect pixelInset;

        public override Rect GetScreenRect()
        {
            return pixelInset;
        }
    }

    public class GUIText : GUIElement
    {
        private Material m_material;

        public string text = "";
        public int fontSize = 14;
        public TextAnchor anchor = TextAnchor.UpperLeft;
        public Vector2 pixelOffset;
        public Color color = Color.white;

        // Made on first read.
        public Material material
        {
            get
            {
                if (m_material == null) m_material = new Material();
                return m_material;
            }
            set { m_material = value; }
        }

        internal override void OnCloned()
        {
            if (m_material != null) m_material = new Material(m_material);
        }

        // An estimate: each character 0.6 of the font size wide, a line the font size high, placed by anchor.
        public override Rect GetScreenRect()
        {
            string[] lines = (text ?? "").Split('\n');
            int longest = 1;
            foreach (string line in lines) longest = Math.Max(longest, line.Length);
            float w = longest * fontSize * 0.6f;
            float h = lines.Length * fontSize;
            int a = (int)anchor;
            float x = pixelOffset.x - w * (a % 3) / 2f;
            float y = pixelOffset.y - h * (2 - a / 3) / 2f;
            return new Rect(x, y, w, h);
        }
    }

    public static class GUILayer
    {
        // The element under the point with the highest z; on a tie the one made first, so a copy
        // made to lie behind its original stays behind. Null when none.
        public static GUIElement HitTest(Vector3 screenPosition)
        {
            GUIElement best = null;
            foreach (GUIElement e in GUIElement.Shown())
            {
                if (!e.HitTest(screenPosition)) continue;
                if ((object)best == null || e.transform.position.z > best.transform.position.z) best = e;
            }
            return best;
        }
    }
}
