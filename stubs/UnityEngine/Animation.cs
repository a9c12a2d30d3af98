// Stand-in for the Unity engine (UnityEngine): Animator, clips and animation events. It keeps each state's time and fires clip events by name; it poses nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class AnimationEvent
    {
        public float time { get; set; }
        public int intParameter { get; set; }
        public string functionName { get; set; }
    }

    public class AnimationClip : Object
    {
        List<AnimationEvent> clipEvents = new List<AnimationEvent>();

        // A clip of an asset with no file lasts one second.
        public float length { get; internal set; } = 1f;

        // A copy, as in Unity.
        public AnimationEvent[] events
        {
            get => clipEvents.ToArray();
            set => clipEvents = value.OrderBy(e => e.time).ToList();
        }

        public void AddEvent(AnimationEvent evt)
        {
            clipEvents.Add(evt);
            clipEvents = clipEvents.OrderBy(e => e.time).ToList();
        }
    }

    public class RuntimeAnimatorController : Object
    {
        internal readonly List<AnimationClip> clips = new List<AnimationClip>();

        public AnimationClip[] animationClips => clips.ToArray();

        internal AnimationClip GetOrAddClip(string clipName, float length = 1f)
        {
            AnimationClip clip = clips.FirstOrDefault(c => c.name == clipName);
            if (clip == null) clips.Add(clip = new AnimationClip { name = clipName, length = length });
            return clip;
        }
    }

    public struct AnimatorStateInfo
    {
        public float normalizedTime { get; internal set; }
    }

    public class StateMachineBehaviour : Object { }

    public class Animator : Behaviour
    {
        readonly List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        AnimationClip current;
        float time;
        bool started;

        public RuntimeAnimatorController runtimeAnimatorController { get; set; } = new RuntimeAnimatorController();
        public float speed { get; set; } = 1f;

        internal void AddBehaviour(StateMachineBehaviour behaviour) => behaviours.Add(behaviour);

        internal void AddClip(string clipName, float length) => runtimeAnimatorController.GetOrAddClip(clipName, length);

        public T[] GetBehaviours<T>() where T : StateMachineBehaviour => behaviours.OfType<T>().ToArray();

        public void SetFloat(string name, float value) => floats[name] = value;

        // Playing the state that already plays goes on from where it is, as in Unity.
        public void Play(string stateName) => Play(stateName, -1, float.NegativeInfinity);

        // Each state plays the clip of its name; a state that the controller lacks gets a blank clip.
        public void Play(string stateName, int layer, float normalizedTime)
        {
            AnimationClip clip = runtimeAnimatorController.GetOrAddClip(stateName);
            if (float.IsNegativeInfinity(normalizedTime))
            {
                if (clip == current) return;
                normalizedTime = 0f;
            }
            current = clip;
            time = normalizedTime * clip.length;
            started = false;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) =>
            new AnimatorStateInfo { normalizedTime = current == null ? 0f : time / current.length };

        // Advances the state's time and fires the events that it passes, by name, on the object's scripts.
        public void Update(float deltaTime)
        {
            if (current == null)
            {
                // With no state yet, the controller's first clip is the default state.
                if (runtimeAnimatorController.clips.Count == 0) return;
                current = runtimeAnimatorController.clips[0];
            }
            AnimationClip clip = current;
            float from = started ? time : float.NegativeInfinity;
            time += deltaTime * speed;
            started = true;
            foreach (AnimationEvent e in clip.events)
            {
                if (current != clip) return;
                if (e.time > from && e.time <= time) SendEvent(e);
            }
        }

        void SendEvent(AnimationEvent e)
        {
            foreach (MonoBehaviour receiver in gameObject.components.OfType<MonoBehaviour>().ToArray())
            {
                MethodInfo method = receiver.GetType()
                    .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == e.functionName && m.GetParameters().Length <= 1);
                if (method == null) continue;
                // As in Unity, a receiver's exception is logged and the others still get the event.
                try { method.Invoke(receiver, method.GetParameters().Length == 0 ? null : new object[] { e.intParameter }); }
                catch (TargetInvocationException ex) { Debug.LogError(ex.InnerException); }
            }
        }

        // The player loop calls this once a frame: it advances the enabled Animators of active objects.
        internal static void AdvanceAll(float deltaTime)
        {
            foreach (Animator animator in FindObjectsOfType<Animator>())
                if (animator.enabled && animator.gameObject.activeInHierarchy) animator.Update(deltaTime);
        }
    }

    public class AnimationCurve { }
}
