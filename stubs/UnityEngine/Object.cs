// Stand-in for the Unity engine (UnityEngine): the object model (Object, GameObject, Component, Behaviour). Renders nothing; lets the project's code run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        // Set when the object is really gone (end of frame after Destroy, or DestroyImmediate); it then equals null.
        internal bool destroyed;
        // Set while the object is being destroyed, so that it counts as inactive for OnDisable.
        internal bool dying;

        public string name
        {
            get => this is Component c ? c.gameObject.name : objectName;
            set { if (this is Component c) c.gameObject.name = value; else objectName = value; }
        }

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);
        /// <summary>
        /// Unlike Unity, where a destroyed object also Equals null, this compares references only,
        /// so a destroyed object's Equals(null) is false here even though == null is true.
        /// </summary>
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name + " (" + GetType().FullName + ")";

        public static T Instantiate<T>(T original) where T : Object => (T)Clone(original, null, false, null, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Clone(original, parent, false, null, null);
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object =>
            (T)Clone(original, parent, worldPositionStays, null, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
            (T)Clone(original, null, true, position, rotation);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object =>
            (T)Clone(original, parent, true, position, rotation);

        /// <summary>
        /// Destroying a Transform does nothing in this stub, because PlayerLoop.DestroyNow returns
        /// on a Transform without a message; Unity logs an error for it instead.
        /// </summary>
        public static void Destroy(Object obj) => PlayerLoop.DestroyLater(obj, 0f);
        public static void Destroy(Object obj, float t) => PlayerLoop.DestroyLater(obj, t);
        public static void DestroyImmediate(Object obj) => PlayerLoop.DestroyNow(obj);

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
        public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
        public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();

        // Components (or GameObjects) of the type on active objects of the loaded scenes; assets are not searched.
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (var go in GameObject.all.ToArray())
            {
                if (go.Scene == null || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                found.AddRange(go.components.Where(type.IsInstanceOfType));
            }
            return found.ToArray();
        }

        // Copies the original's whole hierarchy with its components, then places the copy and wakes it up.
        static Object Clone(Object original, Transform parent, bool worldPositionStays, Vector3? position, Quaternion? rotation)
        {
            var source = original is Component c ? c.gameObject : original as GameObject;
            if (source == null)
            {
                var copy = (Object)original.MemberwiseClone();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            var root = CopyObjects(source, map);
            foreach (var pair in map.ToArray())
                if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
            root.name = source.name + "(Clone)";
            root.bindings = source.bindings;
            Resources.ApplyBindings(root);

            root.sceneData = parent == null ? SceneManager.active : null;
            Transform t = root.transform, st = source.transform;
            bool keepWorld = parent == null || worldPositionStays;
            Vector3 worldPosition = st.position, worldScale = st.lossyScale;
            Quaternion worldRotation = st.rotation;
            if (parent != null)
            {
                t.parentTransform = parent;
                parent.children.Add(t);
            }
            if (position != null) { t.position = position.Value; t.rotation = rotation.Value; }
            else if (keepWorld)
            {
                t.position = worldPosition;
                t.rotation = worldRotation;
                t.localScale = parent == null ? worldScale : Transform.Divide(worldScale, parent.lossyScale);
            }
            PlayerLoop.RefreshTree(root);
            return map[original];
        }

        static GameObject CopyObjects(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name, null, source.transform is RectTransform)
            {
                activeSelf = source.activeSelf, layer = source.layer, tag = source.tag, isPlaceholder = source.isPlaceholder
            };
            map[source] = copy;
            map[source.transform] = copy.transform;
            source.transform.CopyTo(copy.transform);
            foreach (var comp in source.components)
                if (!(comp is Transform)) map[comp] = copy.AddComponentRaw(comp.GetType());
            foreach (var child in source.transform.children)
            {
                var childCopy = CopyObjects(child.gameObject, map).transform;
                childCopy.parentTransform = copy.transform;
                copy.transform.children.Add(childCopy);
            }
            return copy;
        }

        // Fields of plain values, strings and object references are copied, references into the copied hierarchy
        // remapped, lists and arrays copied element by element; other objects (events, dictionaries, delegates) stay as
        // the new component's constructor made them, as Unity does not copy runtime listeners or state.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            (to as Behaviour)?.SetEnabledRaw((from as Behaviour)?.enabled ?? true);
            for (var type = from.GetType(); type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType)
            {
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var ft = f.FieldType;
                    var value = f.GetValue(from);
                    if (ft.IsValueType || ft == typeof(string)) f.SetValue(to, value);
                    else if (typeof(Object).IsAssignableFrom(ft)) f.SetValue(to, Remap((Object)value, map));
                    else if (value is Array array)
                    {
                        var copy = (Array)array.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy.GetValue(i) is Object o) copy.SetValue(Remap(o, map), i);
                        f.SetValue(to, copy);
                    }
                    else if (value is IList list && ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
                    {
                        var copy = (IList)Activator.CreateInstance(ft);
                        foreach (var item in list) copy.Add(item is Object o ? Remap(o, map) : item);
                        f.SetValue(to, copy);
                    }
                }
            }
        }

        // Objects of the copied hierarchy map to their copies; an Animator's state machine behaviours are cloned, as each
        // Animator instance has its own; anything else is shared.
        static Object Remap(Object value, Dictionary<Object, Object> map)
        {
            if (ReferenceEquals(value, null)) return null;
            if (map.TryGetValue(value, out var mapped)) return mapped;
            if (value is StateMachineBehaviour) return map[value] = (Object)value.MemberwiseClone();
            return value;
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        /// <summary>
        /// Read-only in this stub; in Unity, Component.tag can also be set, which sets the tag of
        /// its GameObject.
        /// </summary>
        public string tag => owner.tag;

        public bool CompareTag(string tag) => owner.CompareTag(tag);
        public T GetComponent<T>() => owner.GetComponent<T>();
        public T GetComponentInChildren<T>() => owner.GetComponentInChildren<T>();
        public T GetComponentInChildren<T>(bool includeInactive) => owner.GetComponentInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => owner.GetComponentInParent<T>();
        public T[] GetComponentsInChildren<T>() => owner.GetComponentsInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => owner.GetComponentsInChildren<T>(includeInactive);
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (this is MonoBehaviour mb) PlayerLoop.Refresh(mb);
            }
        }

        internal void SetEnabledRaw(bool value) => isEnabled = value;
    }

    public sealed class GameObject : Object
    {
        // Every GameObject alive, scene objects and assets, in creation order.
        internal static readonly List<GameObject> all = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();
        Transform ownTransform;
        // The scene of a root object; null for assets (prefabs loaded by Resources) and for children.
        internal SceneData sceneData;
        // Objects of a placeholder prefab (and their copies and children) make missing children and engine components.
        internal bool isPlaceholder;
        // Prefab-table event bindings, kept on a prefab root and its copies (see Resources).
        internal List<Resources.Binding> bindings;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, SceneManager.active, false) { }

        internal GameObject(string name, SceneData scene, bool rectTransform)
        {
            this.name = name;
            sceneData = scene;
            ownTransform = rectTransform ? new RectTransform() : new Transform();
            ownTransform.owner = this;
            components.Add(ownTransform);
            all.Add(this);
        }

        public Transform transform => ownTransform;
        public GameObject gameObject => this;
        public bool activeSelf { get; internal set; } = true;
        public bool activeInHierarchy => activeSelf && (ownTransform.parentTransform == null || ownTransform.parentTransform.gameObject.activeInHierarchy);
        public int layer { get; set; }
        public string tag { get; set; } = "Untagged";

        // The scene of the root; null for an asset.
        internal SceneData Scene
        {
            get
            {
                var t = ownTransform;
                while (t.parentTransform != null) t = t.parentTransform;
                return t.gameObject.sceneData;
            }
        }

        // Live: in a scene, active in the hierarchy and not being destroyed; only live components get messages.
        internal bool IsLive
        {
            get
            {
                if (destroyed || !activeSelf) return false;
                for (var t = ownTransform; t != null; t = t.parentTransform)
                    if (!t.gameObject.activeSelf || t.gameObject.dying) return false;
                return Scene != null;
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            PlayerLoop.RefreshTree(this);
        }

        public bool CompareTag(string tag) => this.tag == tag;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (FindComponent(require.m_Type0) == null) AddComponent(require.m_Type0);
            var component = AddComponentRaw(type);
            if (component is MonoBehaviour mb) PlayerLoop.Refresh(mb);
            return component;
        }

        // Adds the component with no message; a RectTransform replaces the plain Transform, as in Unity.
        internal Component AddComponentRaw(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type == typeof(RectTransform) && !(ownTransform is RectTransform)) UseRectTransform();
                return ownTransform;
            }
            var component = (Component)Activator.CreateInstance(type, true);
            component.owner = this;
            components.Add(component);
            if (component is MonoBehaviour mb) PlayerLoop.behaviours.Add(mb);
            return component;
        }

        void UseRectTransform()
        {
            var old = ownTransform;
            var rect = new RectTransform { owner = this };
            old.CopyTo(rect);
            rect.parentTransform = old.parentTransform;
            if (old.parentTransform != null) old.parentTransform.children[old.parentTransform.children.IndexOf(old)] = rect;
            rect.children.AddRange(old.children);
            foreach (var child in rect.children) child.parentTransform = rect;
            components[components.IndexOf(old)] = rect;
            ownTransform = rect;
            old.destroyed = true;
        }

        internal Component FindComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        // A placeholder gets a missing engine component (a concrete component class of this assembly) when asked for it.
        internal Component FindOrMake(Type type, Component found)
        {
            if (found != null || !isPlaceholder || type.IsAbstract || type.Assembly != typeof(GameObject).Assembly
                || !typeof(Component).IsAssignableFrom(type)) return found;
            var made = FindComponent(type) ?? AddComponent(type);
            // A placeholder sprite asset shows a blank sprite of its own name, as Resources.Load<Sprite> gives one.
            if (made is SpriteRenderer renderer && renderer.sprite == null) renderer.sprite = new Sprite { name = name };
            return made;
        }

        public T GetComponent<T>() => (T)(object)FindOrMake(typeof(T), FindComponent(typeof(T)));

        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive) =>
            (T)(object)FindOrMake(typeof(T), InChildren(typeof(T), includeInactive).FirstOrDefault());

        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive) => InChildren(typeof(T), includeInactive).Cast<T>().ToArray();

        public T GetComponentInParent<T>()
        {
            for (var t = ownTransform; t != null; t = t.parentTransform)
            {
                var found = t.gameObject.activeInHierarchy ? t.gameObject.FindComponent(typeof(T)) : null;
                if (found != null) return (T)(object)found;
            }
            return default;
        }

        // Depth first, this object first; inactive objects are skipped unless asked for.
        IEnumerable<Component> InChildren(Type type, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) yield break;
            foreach (var c in components.ToArray())
                if (type.IsInstanceOfType(c)) yield return c;
            foreach (var child in ownTransform.children.ToArray())
                foreach (var c in child.gameObject.InChildren(type, includeInactive))
                    yield return c;
        }

        // An active object by name, or by a path of names from a root ("a/b/c"; a leading '/' is allowed).
        public static GameObject Find(string name)
        {
            var live = all.Where(g => g.Scene != null && g.activeInHierarchy).ToArray();
            if (!name.Contains("/")) return live.FirstOrDefault(g => g.name == name);
            var parts = name.TrimStart('/').Split('/');
            foreach (var root in live.Where(g => g.transform.parent == null && g.name == parts[0]))
            {
                var t = root.transform;
                for (int i = 1; i < parts.Length && t != null; i++) t = t.FindChild(parts[i], false);
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }

        /// <summary>
        /// Any string is accepted here, and a tag that is not defined gives an empty array; Unity
        /// throws for a tag that is not defined.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            all.Where(g => g.Scene != null && g.activeInHierarchy && g.tag == tag).ToArray();
    }
}
