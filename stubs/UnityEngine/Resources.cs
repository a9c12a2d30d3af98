// Stand-in for the Unity engine (UnityEngine): Resources and the assets it gives. Text assets are files under
// <program folder>/Resources; prefabs are blank placeholders built from the prefab table Resources/prefabs.txt; other
// assets are blank instances.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public class AssetBundle : Object { }

    public class WWW { }

    // The prefab table, one line a prefab: `path: Component, Component`; children `path/child/grandchild: Component`;
    // `path/child: member=Component.Method` adds to the child's event `member` (a Button's onClick when no component of
    // the child has it) a listener calling Method of the root's component. A type derived from StateMachineBehaviour goes
    // to the object's Animator. Blank lines and lines starting with '#' are skipped.
    public static class Resources
    {
        internal sealed class Binding
        {
            internal string childPath, member, component, method;
        }

        static readonly string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");
        static readonly string[] textExtensions = { ".txt", ".csv", ".bytes" };
        static readonly Dictionary<(Type, string), Object> assets = new Dictionary<(Type, string), Object>();
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        static Dictionary<string, List<(string child, string spec)>> table;

        public static Object Load(string path) =>
            TextFile(path) != null ? (Object)Load<TextAsset>(path) : Load<GameObject>(path);

        // One asset a path (and type), loaded on first use. A missing text file gives null; a missing prefab a blank one.
        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) == typeof(Object)) return (T)Load(path);
            var key = (typeof(T), path);
            if (assets.TryGetValue(key, out var asset) && asset != null) return (T)asset;
            if (typeof(T) == typeof(TextAsset))
            {
                var file = TextFile(path);
                if (file == null) return null;
                asset = new TextAsset { text = File.ReadAllText(file) };
            }
            else if (typeof(T) == typeof(GameObject)) asset = BuildPrefab(path);
            else if (typeof(T).GetConstructor(Type.EmptyTypes) != null)
                asset = (Object)Activator.CreateInstance(typeof(T));
            else return null;
            // Unity finds assets whatever the case of the path, and names them as the asset is named.
            asset.name = (typeof(T) == typeof(GameObject) ? Table.Keys.FirstOrDefault(k => string.Equals(k, path, StringComparison.OrdinalIgnoreCase)) ?? path : path).Split('/').Last();
            assets[key] = asset;
            return (T)asset;
        }

        // The prefabs of the table under the folder; other assets are absent.
        public static T[] LoadAll<T>(string path) where T : Object
        {
            if (typeof(T) != typeof(GameObject)) return new T[0];
            var prefix = path.TrimEnd('/') + "/";
            return Table.Keys.Where(k => k.StartsWith(prefix)).Select(k => Load<T>(k)).ToArray();
        }

        static string TextFile(string path) =>
            textExtensions.Select(e => Path.Combine(folder, path + e)).FirstOrDefault(File.Exists);

        static Dictionary<string, List<(string child, string spec)>> Table
        {
            get
            {
                if (table != null) return table;
                table = new Dictionary<string, List<(string, string)>>(StringComparer.OrdinalIgnoreCase);
                var file = Path.Combine(folder, "prefabs.txt");
                if (!File.Exists(file)) return table;
                foreach (var raw in File.ReadAllLines(file))
                {
                    var line = raw.Trim();
                    var colon = line.IndexOf(':');
                    if (line.Length == 0 || line.StartsWith("#") || colon < 0) continue;
                    var path = line.Substring(0, colon).Trim();
                    var spec = line.Substring(colon + 1);
                    var owner = table.Keys.Where(k => path.StartsWith(k + "/")).OrderByDescending(k => k.Length).FirstOrDefault();
                    if (owner != null) table[owner].Add((path.Substring(owner.Length + 1), spec));
                    else
                    {
                        if (!table.TryGetValue(path, out var entries)) table[path] = entries = new List<(string, string)>();
                        entries.Add(("", spec));
                    }
                }
                return table;
            }
        }

        // `Type(field=value; ...)`: the public fields a prefab sets on its component; a component field takes the child path,
        // a GameObject field a prefab's path.
        static void SetFields(Component component, string assignments)
        {
            foreach (var assignment in assignments.Split(';').Where(a => a.Contains("=")))
            {
                var parts = assignment.Split('=');
                var name = parts[0].Trim();
                var value = parts[1].Trim();
                var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
                var field = component.GetType().GetField(name, flags);
                var property = field == null ? component.GetType().GetProperty(name, flags) : null;
                var type = field?.FieldType ?? property.PropertyType;
                var n = value.Split(' ').Select(x => float.TryParse(x, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var f) ? f : 0f).ToArray();
                object parsed = type.IsEnum ? Enum.Parse(type, value)
                    : typeof(Component).IsAssignableFrom(type) ? component.transform.Find(value).gameObject.FindOrMake(type, null)
                    : type == typeof(GameObject) ? Load<GameObject>(value)
                    : type == typeof(Vector3) ? new Vector3(n[0], n[1], n[2])
                    : type == typeof(Vector2) ? (object)new Vector2(n[0], n[1])
                    : Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
                if (field != null) field.SetValue(component, parsed);
                else property.SetValue(component, parsed);
            }
        }

        // An asset: in no scene, so its components get no messages until Instantiate makes a live copy.
        static GameObject BuildPrefab(string path)
        {
            var root = new GameObject(path.Split('/').Last(), null, true) { isPlaceholder = true };
            if (!Table.TryGetValue(path, out var entries)) return root;
            foreach (var (child, spec) in entries)
            {
                var target = child == "" ? root.transform : root.transform.Find(child);
                foreach (var item in spec.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0))
                {
                    var paren = item.IndexOf('(');
                    var equals = item.IndexOf('=');
                    if (equals >= 0 && (paren < 0 || equals < paren))
                    {
                        var handler = item.Substring(equals + 1).Trim();
                        var dot = handler.LastIndexOf('.');
                        (root.bindings ?? (root.bindings = new List<Binding>())).Add(new Binding
                        {
                            childPath = child, member = item.Substring(0, equals).Trim(),
                            component = handler.Substring(0, dot), method = handler.Substring(dot + 1)
                        });
                        continue;
                    }
                    if (item == "inactive")
                    {
                        target.gameObject.SetActive(false);
                        continue;
                    }
                    if (item.EndsWith(".anim"))
                    {
                        target.GetComponent<Animator>().AddClip(item.Substring(0, item.Length - 5), 1f);
                        continue;
                    }
                    var type = FindType(paren < 0 ? item : item.Substring(0, paren));
                    if (type == null) Debug.LogWarning("prefabs.txt: no component type " + item);
                    else if (typeof(StateMachineBehaviour).IsAssignableFrom(type))
                        target.GetComponent<Animator>().AddBehaviour((StateMachineBehaviour)Activator.CreateInstance(type));
                    else SetFields(target.gameObject.FindComponent(type) ?? target.gameObject.AddComponent(type), paren < 0 ? "" : item.Substring(paren + 1).TrimEnd(')'));
                }
            }
            ApplyBindings(root);
            return root;
        }

        // Adds the table's listeners of a prefab root (or a copy of it) to the events of its own objects.
        internal static void ApplyBindings(GameObject root)
        {
            if (root.bindings == null) return;
            foreach (var binding in root.bindings)
            {
                var target = binding.childPath == "" ? root : root.transform.Find(binding.childPath).gameObject;
                var handler = root.GetComponentsInChildren<Component>(true).FirstOrDefault(c => c.GetType().Name == binding.component);
                var method = handler?.GetType().GetMethod(binding.method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (method == null)
                {
                    Debug.LogWarning("prefabs.txt: no method " + binding.component + "." + binding.method + " on " + root.name);
                    continue;
                }
                var source = target.components.FirstOrDefault(c => EventOf(c, binding.member) != null) ?? target.GetComponent<UI.Button>();
                var unityEvent = EventOf(source, binding.member);
                var addListener = unityEvent.GetType().GetMethods()
                    .First(m => m.Name == "AddListener" && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.GetMethod("Invoke").GetParameters().Length == 0);
                addListener.Invoke(unityEvent, new object[] { Delegate.CreateDelegate(addListener.GetParameters()[0].ParameterType, handler, method) });
            }
        }

        static object EventOf(Component component, string member) =>
            component.GetType().GetProperty(member)?.GetValue(component) ?? component.GetType().GetField(member)?.GetValue(component);

        // A component class by name (or full name) in any loaded assembly.
        static Type FindType(string name)
        {
            if (types.TryGetValue(name, out var found)) return found;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] all;
                try { all = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { all = e.Types.Where(t => t != null).ToArray(); }
                found = all.FirstOrDefault(t => (t.Name == name || t.FullName == name)
                    && (typeof(Component).IsAssignableFrom(t) || typeof(StateMachineBehaviour).IsAssignableFrom(t)));
                if (found != null) return types[name] = found;
            }
            return null;
        }
    }
}
