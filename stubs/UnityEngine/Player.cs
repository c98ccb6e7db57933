// Stand-in of the Unity engine: the host loop (stand-in only API) that plays the frames.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;

namespace UnityEngine
{
    public static class Player
    {
        private const float FrameSeconds = 1f / 60f;

        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        private static readonly List<KeyValuePair<string, bool>> pendingLoads = new List<KeyValuePair<string, bool>>();
        private static bool inFrame;

        // Set by Application.Quit; ends Run.
        public static bool quit;

        // Registers the builder of a scene, as a built player holds its scenes.
        public static void AddScene(string name, Action build)
        {
            scenes[name] = build;
        }

        internal static void RequestLoad(string name, bool additive)
        {
            if (inFrame) pendingLoads.Add(new KeyValuePair<string, bool>(name, additive));
            else LoadNow(name, additive);
        }

        private static void LoadNow(string name, bool additive)
        {
            Action build;
            if (!scenes.TryGetValue(name, out build))
            {
                Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            if (!additive)
            {
                foreach (GameObject go in GameObject.LiveSnapshot())
                {
                    if (!go.destroyed && (object)go.transform.parent == null && !go.keepOnLoad) Object.Destroy(go);
                }
                Application.loadedLevelName = name;
            }
            try
            {
                build();
            }
            catch (Exception e)
            {
                MonoBehaviour.LogException(e);
            }
        }

        // Live behaviours on objects active in the hierarchy, in creation order.
        private static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in GameObject.LiveSnapshot())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components)
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null) list.Add(mb);
                }
            }
            return list;
        }

        private static bool Runs(MonoBehaviour mb)
        {
            return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;
        }

        // One frame: Start (after OnApplicationFocus(true)) on first frames, Update, coroutines, queued loads.
        public static void Frame()
        {
            Time.frameCount++;
            inFrame = true;
            try
            {
                List<MonoBehaviour> list = Behaviours();
                foreach (MonoBehaviour mb in list)
                {
                    if (mb.started || !Runs(mb)) continue;
                    mb.started = true;
                    MonoBehaviour.MagicSet magic = mb.Magic;
                    mb.CallMagic(magic.focus, true);
                    if (Runs(mb)) mb.CallMagic(magic.start);
                }
                foreach (MonoBehaviour mb in list)
                {
                    if (mb.started && Runs(mb)) mb.CallMagic(mb.Magic.update);
                }
                foreach (MonoBehaviour mb in list)
                {
                    // Unity stops a behaviour's coroutines when its GameObject is deactivated.
                    // Here they are only skipped while it is inactive and resume when it is active
                    // again.
                    if (!mb.destroyed && mb.gameObject.activeInHierarchy) mb.StepCoroutines();
                }
            }
            finally
            {
                inFrame = false;
            }
            for (int guard = 0; pendingLoads.Count > 0 && guard < 100; guard++)
            {
                KeyValuePair<string, bool> load = pendingLoads[0];
                pendingLoads.RemoveAt(0);
                LoadNow(load.Key, load.Value);
            }
            Input.ClearFrame();
        }

        // Runs frames at about 60 a second for that long.
        public static void RunFor(float seconds)
        {
            Stopwatch sw = Stopwatch.StartNew();
            do
            {
                PacedFrame();
            }
            while (sw.Elapsed.TotalSeconds < seconds && !quit);
        }

        private static void PacedFrame()
        {
            Stopwatch sw = Stopwatch.StartNew();
            Frame();
            int left = (int)(FrameSeconds * 1000 - sw.ElapsedMilliseconds);
            if (left > 0) Thread.Sleep(left);
        }

        private static void MouseMove(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
        }

        // The button goes down for the next frame.
        public static void MouseDown(float x, float y)
        {
            MouseMove(x, y);
            Input.down[0] = true;
        }

        public static void MouseUp(float x, float y)
        {
            MouseMove(x, y);
            Input.up[0] = true;
        }

        // Press in one frame, release in the next.
        public static void Click(float x, float y)
        {
            MouseDown(x, y);
            PacedFrame();
            MouseUp(x, y);
            PacedFrame();
        }

        // Clicks the centre of the shown GUI element of that name (the topmost); false when none.
        public static bool Click(string name)
        {
            GUIElement found = FindElement(name);
            if (found == null) return false;
            Vector2 c = found.GetScreenRect().center;
            Click(c.x, c.y);
            return true;
        }

        public static GUIElement FindElement(string name)
        {
            GUIElement found = null;
            foreach (GUIElement e in GUIElement.Shown())
            {
                if (e.name != name) continue;
                if ((object)found == null || e.transform.position.z >= found.transform.position.z) found = e;
            }
            return found;
        }

        // Every shown GUI element, top to bottom: kind, name, texture, rect, text.
        private static void PrintScreen(TextWriter output)
        {
            List<GUIElement> list = GUIElement.Shown();
            list.Sort((a, b) =>
            {
                Rect ra = a.GetScreenRect();
                Rect rb = b.GetScreenRect();
                int byY = rb.y.CompareTo(ra.y);
                return byY != 0 ? byY : ra.x.CompareTo(rb.x);
            });
            foreach (GUIElement e in list)
            {
                Rect r = e.GetScreenRect();
                string line = e.GetType().Name + " " + e.name + " " + string.Format(CultureInfo.InvariantCulture, "[{0:0.#}, {1:0.#}, {2:0.#}x{3:0.#}]", r.x, r.y, r.width, r.height);
                GUITexture gt = e as GUITexture;
                if (gt != null) line += " texture=" + (gt.texture == null ? "none" : gt.texture.name);
                GUIText tx = e as GUIText;
                if (tx != null) line += " text=\"" + (tx.text ?? "").Replace("\n", "\\n") + "\"";
                output.WriteLine(line);
            }
        }

        // Plays frames and reads typed commands from input until quit, end of input or Application.Quit.
        public static void Run(TextReader input)
        {
            TextWriter output = Console.Out;
            ConcurrentQueue<string> lines = new ConcurrentQueue<string>();
            ManualResetEventSlim ended = new ManualResetEventSlim(false);
            Thread reader = new Thread(() =>
            {
                try
                {
                    string line;
                    while ((line = input.ReadLine()) != null) lines.Enqueue(line);
                }
                catch (Exception)
                {
                }
                ended.Set();
            });
            reader.IsBackground = true;
            reader.Start();
            while (!quit)
            {
                bool inputEnded = ended.IsSet;
                string line;
                if (lines.TryDequeue(out line))
                {
                    if (!Command(line.Trim(), output)) break;
                    continue;
                }
                if (inputEnded) break;
                PacedFrame();
            }
        }

        // Carries out one typed command; false ends the loop.
        private static bool Command(string line, TextWriter output)
        {
            string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) return true;
            float x, y;
            NumberStyles ns = NumberStyles.Float;
            CultureInfo ci = CultureInfo.InvariantCulture;
            switch (w[0])
            {
                case "quit":
                    return false;
                case "screen":
                    PrintScreen(output);
                    return true;
                case "wait":
                    if (w.Length == 2 && float.TryParse(w[1], ns, ci, out x))
                    {
                        RunFor(x);
                        return true;
                    }
                    break;
                case "move":
                    if (w.Length == 3 && float.TryParse(w[1], ns, ci, out x) && float.TryParse(w[2], ns, ci, out y))
                    {
                        MouseMove(x, y);
                        return true;
                    }
                    break;
                case "click":
                    if (w.Length == 3 && float.TryParse(w[1], ns, ci, out x) && float.TryParse(w[2], ns, ci, out y))
                    {
                        Click(x, y);
                        return true;
                    }
                    if (w.Length == 2)
                    {
                        if (!Click(w[1])) output.WriteLine("no active GUI element named " + w[1]);
                        return true;
                    }
                    break;
            }
            output.WriteLine("usage: click X Y | click NAME | move X Y | wait SECONDS | screen | quit");
            return true;
        }

        // For tests: destroys every live object and clears scenes, queued loads, input and keep marks.
        public static void Reset()
        {
            foreach (GameObject go in GameObject.LiveSnapshot())
            {
                if (!go.destroyed) Object.Destroy(go);
            }
            scenes.Clear();
            pendingLoads.Clear();
            Input.Reset();
            Resources.ClearCache();
            Application.loadedLevelName = "";
            inFrame = false;
            quit = false;
        }
    }
}
