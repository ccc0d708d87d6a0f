// Stand-in for the Unity engine (UnityEngine): YieldInstruction, WaitForSeconds and Coroutine (with the step logic).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        // What the routine waits for: game time to reach waitUntil, or another coroutine to end.
        internal double waitUntil;
        internal Coroutine waitFor;
        internal int yieldFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        internal bool Ready
        {
            get
            {
                if (Engine.Frame <= yieldFrame) return false;
                if (waitFor != null && !waitFor.done) return false;
                return Time.s_time + 1e-9 >= waitUntil;
            }
        }

        // Runs the routine up to its next yield (nested enumerators run in place).
        internal void Step()
        {
            waitFor = null;
            waitUntil = 0;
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
                    Debug.LogException(e);
                    done = true;
                    return;
                }
                if (!more)
                {
                    stack.Pop();
                    continue;
                }
                object y = top.Current;
                IEnumerator nested = y as IEnumerator;
                if (nested != null)
                {
                    stack.Push(nested);
                    continue;
                }
                yieldFrame = Engine.Frame;
                WaitForSeconds w = y as WaitForSeconds;
                if (w != null) waitUntil = Time.s_time + w.m_Seconds;
                Coroutine c = y as Coroutine;
                if (c != null) waitFor = c;
                return;
            }
            done = true;
        }
    }
}
