// Stand-in for the Unity engine (UnityEngine): the player loop that the start (app/) and the tests drive: frames,
// lifecycle messages by reflection, coroutines, Invoke, end-of-frame destruction, and the input of the next frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        // Game time of one frame: 40 frames a game-second.
        public const float FrameTime = 1f / 40f;

        internal static int frameCount;
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour target, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<(Object target, float at)> destroys = new List<(Object, float)>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        public static bool HasQuit { get; private set; }

        // One frame of dt game seconds (scaled by Time.timeScale): Start of new components, Update, coroutines,
        // invokes, LateUpdate, end-of-frame coroutines, then the objects destroyed during the frame go.
        public static void RunFrame(float dt = FrameTime)
        {
            frameCount++;
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            Input.BeginFrame();
            RunStarts();
            foreach (var mb in behaviours.ToArray())
                if (mb.started && mb.enableSent && !mb.destroyed) Send(mb, "Update");
            ResumeCoroutines(false);
            Animator.AdvanceAll(Time.deltaTime);
            RunInvokes();
            foreach (var mb in behaviours.ToArray())
                if (mb.started && mb.enableSent && !mb.destroyed) Send(mb, "LateUpdate");
            ResumeCoroutines(true);
            foreach (var d in destroys.ToArray())
            {
                if (d.at > Time.time) continue;
                destroys.Remove(d);
                DestroyNow(d.target);
            }
        }

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count && !HasQuit; i++) RunFrame();
        }

        // Runs frames until the given game seconds have passed.
        public static void RunSeconds(float seconds) => RunFrames((int)Math.Ceiling(seconds / FrameTime - 1e-4));

        // Input for the next frame only.
        public static void KeyDown(KeyCode key) => Input.pendingKeys.Add(key);
        public static void SetMouse(Vector2 position) => Input.mousePosition = position;
        public static void MouseButton(int button, bool down) => (down ? Input.pendingButtonsDown : Input.pendingButtonsUp).Add(button);

        // One touch for the next frame (a drag is a Began, Moved..., Ended touch a frame); as Unity does, the first
        // touch is mirrored to the mouse: its position, and button 0 down when it begins and up when it ends.
        public static void Touch(TouchPhase phase, Vector2 position)
        {
            Input.pendingTouches.Add(new Touch { phase = phase, position = position });
            Input.mousePosition = position;
            if (phase == TouchPhase.Began) Input.pendingButtonsDown.Add(0);
            if (phase == TouchPhase.Ended) Input.pendingButtonsUp.Add(0);
        }

        public static void Focus(bool focus)
        {
            foreach (var mb in behaviours.ToArray())
                if (mb.enableSent) Send(mb, "OnApplicationFocus", focus);
        }

        // Sends OnApplicationQuit to the active components; the loop then runs no more frames.
        public static void Quit()
        {
            if (HasQuit) return;
            foreach (var mb in behaviours.ToArray())
                if (mb.enableSent) Send(mb, "OnApplicationQuit");
            HasQuit = true;
        }

        static void RunStarts()
        {
            while (pendingStart.Count > 0)
            {
                var batch = pendingStart.ToArray();
                pendingStart.Clear();
                foreach (var mb in batch)
                {
                    if (mb.started || !mb.enableSent || mb.destroyed) continue;
                    mb.started = true;
                    Send(mb, "Start");
                }
            }
        }

        // Brings a component's messages up to date with its object's state: Awake once when the object is first live,
        // OnEnable/OnDisable when it turns on or off; coroutines stop when the object is no longer live.
        internal static void Refresh(MonoBehaviour mb)
        {
            if (mb.destroyed) return;
            bool live = mb.gameObject.IsLive && !mb.dying;
            if (!live) foreach (var c in coroutines) if (c.owner == mb) c.done = true;
            if (!mb.awoken)
            {
                if (!live) return;
                mb.awoken = true;
                Send(mb, "Awake");
                live = mb.gameObject.IsLive && !mb.dying;
            }
            bool on = live && mb.enabled;
            if (on == mb.enableSent) return;
            mb.enableSent = on;
            if (on)
            {
                Send(mb, "OnEnable");
                if (!mb.started) pendingStart.Add(mb);
            }
            else Send(mb, "OnDisable");
        }

        internal static void RefreshTree(GameObject go)
        {
            foreach (var component in go.components.ToArray())
                if (component is MonoBehaviour mb) Refresh(mb);
            foreach (var child in go.transform.children.ToArray()) RefreshTree(child.gameObject);
        }

        // The message method declared by the component's class or its bases, private ones too, as Unity finds them.
        internal static MethodInfo FindMethod(Type type, string name, int parameterCount)
        {
            var key = (type, name, parameterCount);
            if (methods.TryGetValue(key, out var found)) return found;
            for (var t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameterCount);
            return methods[key] = found;
        }

        // Calls the message if the component has it; an exception is logged, as Unity does, and the loop goes on.
        static void Send(MonoBehaviour mb, string message, params object[] args)
        {
            var method = FindMethod(mb.GetType(), message, args.Length);
            if (method == null) return;
            try
            {
                var result = method.Invoke(mb, args);
                if (result is IEnumerator routine && message == "Start") StartCoroutine(mb, routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.IsLive)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var coroutine = new Coroutine(owner, routine);
            coroutines.Add(coroutine);
            coroutine.Step(false);
            return coroutine;
        }

        static void ResumeCoroutines(bool atEndOfFrame)
        {
            foreach (var c in coroutines.ToArray())
            {
                if (c.done) continue;
                if (c.owner.destroyed) c.done = true;
                else if (c.Ready(atEndOfFrame)) c.Step(atEndOfFrame);
            }
            coroutines.RemoveAll(c => c.done);
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float delay) => invokes.Add((target, method, Time.time + delay));

        static void RunInvokes()
        {
            foreach (var call in invokes.ToArray())
            {
                if (call.at > Time.time) continue;
                invokes.Remove(call);
                if (call.target.destroyed) continue;
                var method = FindMethod(call.target.GetType(), call.method, 0);
                if (method == null)
                {
                    Debug.LogError("Trying to Invoke method: " + call.target.GetType().Name + "." + call.method + " couldn't be called.");
                    continue;
                }
                try
                {
                    method.Invoke(call.target, null);
                }
                catch (TargetInvocationException e)
                {
                    Debug.LogError(e.InnerException);
                }
            }
        }

        internal static void DestroyLater(Object obj, float delay)
        {
            if (!ReferenceEquals(obj, null)) destroys.Add((obj, Time.time + delay));
        }

        // OnDisable for what was on, OnDestroy for what was awake, then the object (and its children) equals null.
        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed || obj is Transform) return;
            if (obj is GameObject go)
            {
                go.dying = true;
                RefreshTree(go);
                Gone(go);
                go.transform.parentTransform?.children.Remove(go.transform);
            }
            else if (obj is Component component)
            {
                component.dying = true;
                if (component is MonoBehaviour mb)
                {
                    Refresh(mb);
                    if (mb.awoken) Send(mb, "OnDestroy");
                    behaviours.Remove(mb);
                }
                component.gameObject.components.Remove(component);
                component.destroyed = true;
            }
            else obj.destroyed = true;
        }

        static void Gone(GameObject go)
        {
            foreach (var component in go.components.ToArray())
            {
                if (component is MonoBehaviour mb)
                {
                    if (mb.awoken) Send(mb, "OnDestroy");
                    behaviours.Remove(mb);
                }
                component.destroyed = true;
            }
            foreach (var child in go.transform.children.ToArray()) Gone(child.gameObject);
            go.destroyed = true;
            GameObject.all.Remove(go);
        }
    }
}
