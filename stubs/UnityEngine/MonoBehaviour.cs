// Stand-in of the Unity engine: MonoBehaviour, its magic methods and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        // The magic methods a script type declares, found once per type.
        internal sealed class MagicSet
        {
            public MethodInfo awake;
            public MethodInfo start;
            public MethodInfo update;
            public MethodInfo focus;
        }

        private static readonly Dictionary<Type, MagicSet> magicCache = new Dictionary<Type, MagicSet>();

        internal bool started;
        internal List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>
        /// Only Awake, Start, Update and OnApplicationFocus are looked up here. Unity also calls
        /// other magic methods, such as OnEnable, LateUpdate and OnDestroy, and this lookup never
        /// finds them.
        /// </summary>
        internal MagicSet Magic
        {
            get
            {
                lock (magicCache)
                {
                    Type type = GetType();
                    MagicSet set;
                    if (!magicCache.TryGetValue(type, out set))
                    {
                        set = new MagicSet();
                        set.awake = FindMagic(type, "Awake", Type.EmptyTypes);
                        set.start = FindMagic(type, "Start", Type.EmptyTypes);
                        set.update = FindMagic(type, "Update", Type.EmptyTypes);
                        set.focus = FindMagic(type, "OnApplicationFocus", new Type[] { typeof(bool) });
                        magicCache[type] = set;
                    }
                    return set;
                }
            }
        }

        // Any visibility, declared on the class or a base below MonoBehaviour.
        private static MethodInfo FindMagic(Type type, string name, Type[] args)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, flags, null, args, null);
                if (m != null) return m;
            }
            return null;
        }

        // Calls a magic method; an exception is logged, as Unity does, and the game goes on.
        internal void CallMagic(MethodInfo method, params object[] args)
        {
            if (method == null) return;
            try
            {
                IEnumerator routine = method.Invoke(this, args) as IEnumerator;
                if (routine != null) StartCoroutine(routine);
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException ?? e);
            }
            catch (Exception e)
            {
                LogException(e);
            }
        }

        internal static void LogException(Exception e)
        {
            Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        // Runs the routine to its first yield now, then a step each frame.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new ArgumentNullException("routine");
            Coroutine co = new Coroutine(routine);
            coroutines.Add(co);
            co.Step();
            if (co.done) coroutines.Remove(co);
            return co;
        }

        internal void StepCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (destroyed) return;
                if (co.lastFrame != Time.frameCount) co.Step();
                if (co.done) coroutines.Remove(co);
            }
        }
    }

    // A running coroutine; yielding one waits for it to finish.
    public sealed class Coroutine
    {
        private readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        private object waitFor;
        internal bool done;
        internal int lastFrame = -1;

        internal Coroutine(IEnumerator routine)
        {
            stack.Push(routine);
        }

        // Waits while it yielded an unfinished WWW or coroutine; a nested IEnumerator runs as a sub-routine.
        internal void Step()
        {
            if (done) return;
            WWW www = waitFor as WWW;
            if (www != null && !www.isDone) return;
            Coroutine inner = waitFor as Coroutine;
            if (inner != null && !inner.done) return;
            waitFor = null;
            lastFrame = Time.frameCount;
            while (stack.Count > 0)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    MonoBehaviour.LogException(e);
                    done = true;
                    return;
                }
                if (!more)
                {
                    stack.Pop();
                    continue;
                }
                IEnumerator sub = top.Current as IEnumerator;
                if (sub != null)
                {
                    stack.Push(sub);
                    continue;
                }
                // Any yielded value that is not a WWW, a coroutine or an IEnumerator just waits
                // for the next step, one frame later. Unity, unlike this stub, honours the wait of
                // instructions such as WaitForEndOfFrame.
                waitFor = top.Current;
                return;
            }
            done = true;
        }
    }
}
