// Stand-in for the Unity engine (not Unity's code): MonoBehaviour (the base of the game's scripts) with
// coroutines and Invoke; the messages (Awake, Start, Update...) are sent by the Host.
using System;
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, live, dying; // live: OnEnable sent, still enabled and active

        /// <summary>Runs the first step at once, then one step per frame (after Update) until the routine ends.</summary>
        public void StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);

        /// <summary>Calls the named parameterless method of this script after that much game time.</summary>
        public void Invoke(string methodName, float time) => Host.AddTimer(time, this, methodName);

        public static void print(object message) => Debug.Log(message);
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        internal bool done;
        int steppedFrame = -1;
        double resumeAt;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal bool Ready => !done && steppedFrame != Time.frameCount && Time.now + 1e-6 >= resumeAt;

        // Runs the routine up to its next yield: a WaitForSeconds resumes it after that much game time, null (or
        // anything else) at the next frame.
        internal void Step()
        {
            steppedFrame = Time.frameCount;
            bool more;
            try { more = routine.MoveNext(); }
            catch (Exception e) { Host.ScriptError(e, owner.GetType().Name + " coroutine"); done = true; return; }
            if (!more) done = true;
            else if (routine.Current is WaitForSeconds w) resumeAt = Time.now + w.seconds;
        }
    }
}
