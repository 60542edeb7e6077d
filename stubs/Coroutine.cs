// Engine stand-in (Unity): Coroutine, a routine that its behaviour's frames step on after each yield.
using System.Collections;

namespace UnityEngine
{
    public class Coroutine
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        internal bool done;
        int frame;
        double until;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        // A yield resumes at a later frame, and a WaitForSeconds once its time has passed.
        internal bool Due
        {
            get { return Engine.frame > frame && Engine.time + 1e-6 >= until; }
        }

        internal void Step()
        {
            if (!routine.MoveNext())
            {
                done = true;
                return;
            }
            frame = Engine.frame;
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            // Any other yield, a nested Coroutine too, resumes next frame; Unity waits for a
            // nested one.
            until = wait == null ? 0 : Engine.time + wait.seconds;
        }
    }
}
