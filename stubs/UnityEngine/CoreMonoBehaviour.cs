// Stand-in for the Unity engine (UnityEngine): MonoBehaviour, coroutines and their yield instructions, script attributes.
using System;
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        // Lifecycle state kept by the player loop.
        internal bool awoken, started, enableSent;

        public Coroutine StartCoroutine(IEnumerator routine) => PlayerLoop.StartCoroutine(this, routine);

        public Coroutine StartCoroutine(string methodName) =>
            StartCoroutine((IEnumerator)PlayerLoop.FindMethod(GetType(), methodName, 0).Invoke(this, null));

        /// <summary>
        /// Only the Coroutine overload is here; Unity's StopCoroutine also takes an IEnumerator or
        /// a method name.
        /// </summary>
        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null) routine.done = true;
        }

        // Calls the named method of this component after the given game time.
        public void Invoke(string methodName, float time) => PlayerLoop.AddInvoke(this, methodName, time);
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        internal object waitingOn;
        internal float resumeAt;
        internal int yieldFrame;
        internal bool yieldedAtEndOfFrame;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        // Runs the routine to its next yield; an exception ends it and is logged.
        internal void Step(bool atEndOfFrame)
        {
            try
            {
                if (!routine.MoveNext()) { done = true; return; }
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                done = true;
                return;
            }
            waitingOn = routine.Current;
            yieldFrame = PlayerLoop.frameCount;
            yieldedAtEndOfFrame = atEndOfFrame;
            if (waitingOn is WaitForSeconds wait) resumeAt = Time.time + wait.seconds;
            else if (waitingOn is IEnumerator nested) waitingOn = PlayerLoop.StartCoroutine(owner, nested);
        }

        // Whether the thing it waits on is over; a plain yield resumes on a later frame.
        internal bool Ready(bool atEndOfFrame)
        {
            if (waitingOn is WaitForEndOfFrame)
                return atEndOfFrame && (yieldFrame < PlayerLoop.frameCount || !yieldedAtEndOfFrame);
            if (atEndOfFrame || yieldFrame >= PlayerLoop.frameCount) return false;
            switch (waitingOn)
            {
                case WaitForSeconds _: return Time.time >= resumeAt;
                case Coroutine inner: return inner == null || inner.done;
                case AsyncOperation operation: return operation.isDone;
                case WaitUntil until: return until.predicate();
                default: return true;
            }
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    /// <summary>
    /// A plain class that Ready asks through its predicate, where Unity's WaitUntil derives from
    /// CustomYieldInstruction and is itself an IEnumerator.
    /// </summary>
    public sealed class WaitUntil
    {
        internal readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        /// <summary>
        /// Takes one type only; Unity's RequireComponent also has constructors for two and three
        /// types, kept in m_Type1 and m_Type2.
        /// </summary>
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public readonly float min, max;
        public RangeAttribute(float min, float max) { this.min = min; this.max = max; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }
}
