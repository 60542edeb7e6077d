// Engine stand-in (Unity): the clock and the world that Unity's player loop keeps. Hosts only (the
// example, the tests): Run drives frames of 0.02 s, Reset empties the world.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal const float FrameTime = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static double time;
        internal static int frame;

        public static void Run(float seconds)
        {
            // Unity's frames vary in length; here each lasts FrameTime, and the count is rounded
            // up after a small tolerance, so Run(0.1f) gives five frames and Run(0.03f) two.
            for (int frames = (int)Math.Ceiling(seconds / FrameTime - 1e-4); frames > 0; frames--)
                Frame();
        }

        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
                Object.Destroy(go);
            coroutines.Clear();
            time = 0;
            frame = 0;
            Input.mousePosition = Vector3.zero;
            Cursor.visible = true;
            SceneManager.Reset();
        }

        static void Frame()
        {
            frame++;
            time += FrameTime;
            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && Live(b))
                {
                    b.started = true;
                    Call(b, "Start", null);
                }
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && Live(b))
                    Call(b, "Update", null);
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (!c.owner || !c.owner.gameObject.activeInHierarchy)
                    c.done = true;
                else if (!c.done && c.Due)
                    c.Step();
            }
            coroutines.RemoveAll(c => c.done);
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static bool Live(MonoBehaviour b)
        {
            return b && b.enabled && b.gameObject.activeInHierarchy;
        }

        // Calls a method by name at any access level, with the value where it takes one, as Unity does.
        internal static void Call(object target, string method, object value)
        {
            MethodInfo m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(x => x.Name == method);
            if (m != null)
                m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }
}
