// Stand-in for the Unity engine (not Unity's code): MonoBehaviour (the base of the game's scripts) with
// coroutines and Invoke; the messages (Awake, Start, Update...) are sent by the Host.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, live, dying; // live: OnEnable sent and OnDisable not yet

        /// <summary>Runs the first step at once, then one step per frame (after Update) until the routine ends.</summary>
        public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);

        /// <summary>Calls the named parameterless method of this script after that much game time.</summary>
        public void Invoke(string methodName, float time) => Host.AddTimer(time, this, methodName, null);

        public static void print(object message) => Debug.Log(message);
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal int steppedFrame = -1;
        double resumeAt;
        Coroutine waitFor;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        internal bool Ready => !done && steppedFrame != Time.frameCount && (waitFor == null || waitFor.done) && Time.now + 1e-6 >= resumeAt;

        // Runs the routine up to its next yield; a yielded IEnumerator is run inside it, a yielded Coroutine is waited for.
        internal void Step()
        {
            steppedFrame = Time.frameCount;
            waitFor = null;
            while (!done)
            {
                var top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Host.ScriptError(e, owner.GetType().Name + " coroutine"); done = true; return; }
                if (done) return;
                if (!more)
                {
                    stack.Pop();
                    done = stack.Count == 0;
                    continue;
                }
                switch (top.Current)
                {
                    case IEnumerator nested: stack.Push(nested); continue;
                    case Coroutine c when c.done: continue;
                    case Coroutine c: waitFor = c; return;
                    case WaitForSeconds w: resumeAt = Time.now + w.seconds; return;
                    default: return; // null or anything else: the next frame
                }
            }
        }
    }
}
