// Stand-in for the Unity engine (UnityEngine): the scene, the frame loop, cloning and the
// messages the engine sends to scripts. The host (the example, a test) drives it through Engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Scene
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> pendingDestroy = new List<GameObject>();
		internal static readonly List<Sound> played = new List<Sound>();
		internal static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		internal static int pendingLevel = -1;
		internal static int loadedLevel;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static void Add(GameObject g) { objects.Add(g); }

		internal static void Clear()
		{
			foreach (GameObject g in objects) Kill(g);
			objects.Clear();
			pendingDestroy.Clear();
			touching.Clear();
		}

		static void Kill(GameObject g)
		{
			g.destroyed = true;
			foreach (Component c in g.components) c.destroyed = true;
		}

		internal static IEnumerable<MonoBehaviour> Scripts()
		{
			foreach (GameObject g in objects.ToArray())
				foreach (Component c in g.components.ToArray())
					if (c is MonoBehaviour && c && g) yield return (MonoBehaviour)c;
		}

		// Calls a message by name on a script, public or not, as Unity does.
		internal static void Send(MonoBehaviour s, string message, params object[] args)
		{
			Type t = s.GetType();
			MethodInfo m;
			if (!methods.TryGetValue((t, message), out m))
			{
				for (Type k = t; k != null && m == null; k = k.BaseType)
					m = k.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null,
						args.Select(a => a.GetType()).ToArray(), null);
				methods[(t, message)] = m;
			}
			if (m == null) return;
			// The result is dropped, so a Start written as an IEnumerator runs none of its body,
			// where Unity runs it as a coroutine.
			try { m.Invoke(s, args); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		}

		internal static void Awake(MonoBehaviour s) { Send(s, "Awake"); }

		internal static void Frame()
		{
			foreach (MonoBehaviour s in Scripts())
				if (!s.started && s.enabled) { s.started = true; Send(s, "Start"); }
			// FixedUpdate runs once per frame and LateUpdate is never sent; Unity runs FixedUpdate
			// by its fixed time step and sends LateUpdate after Update.
			foreach (MonoBehaviour s in Scripts()) if (s.started && s.enabled) Send(s, "FixedUpdate");
			Triggers();
			foreach (MonoBehaviour s in Scripts()) if (s.started && s.enabled) Send(s, "Update");
			GUI.drawn.Clear();
			// OnGUI runs once per frame, where Unity calls it for each GUI event, often several
			// times a frame.
			foreach (MonoBehaviour s in Scripts()) if (s.started && s.enabled) Send(s, "OnGUI");
			foreach (GameObject g in pendingDestroy.ToArray())
			{
				objects.Remove(g);
				Kill(g);
			}
			pendingDestroy.Clear();
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				Load(level);
			}
		}

		internal static void Load(int level)
		{
			Clear();
			loadedLevel = level;
			if (Engine.LevelLoader != null) Engine.LevelLoader(level);
		}

		// Boxes that overlap, where at least one of the two objects has a Rigidbody.
		static void Triggers()
		{
			List<Collider> all = objects.Where(g => g).Select(g => g.collider).Where(c => c).ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			foreach (Collider a in all)
			{
				// Any overlap sends trigger messages; Unity sends them only when one of the two
				// colliders is marked as a trigger.
				if (!a.rigidbody) continue;
				foreach (Collider b in all)
				{
					if (a == b || (b.rigidbody && now.Contains((b, a)))) continue;
					if (Overlap(a, b)) now.Add((a, b));
				}
			}
			foreach (var pair in now)
				Notify(pair, touching.Contains(pair) || touching.Contains((pair.Item2, pair.Item1)) ? "OnTriggerStay" : "OnTriggerEnter");
			foreach (var pair in touching.ToArray())
				if (!now.Contains(pair) && !now.Contains((pair.Item2, pair.Item1)) && pair.Item1 && pair.Item2) Notify(pair, "OnTriggerExit");
			touching.Clear();
			touching.UnionWith(now);
		}

		static void Notify((Collider, Collider) pair, string message)
		{
			foreach (Component c in pair.Item1.gameObject.components.ToArray())
				if (c is MonoBehaviour && c && pair.Item1.gameObject) Send((MonoBehaviour)c, message, pair.Item2);
			foreach (Component c in pair.Item2.gameObject.components.ToArray())
				if (c is MonoBehaviour && c && pair.Item2.gameObject) Send((MonoBehaviour)c, message, pair.Item1);
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 d = a.transform.position - b.transform.position, h = a.Half + b.Half;
			return Near(d.x, h.x) && Near(d.y, h.y) && Near(d.z, h.z);
		}

		static bool Near(float d, float h) { return Math.Abs(d) < h || (h == 0 && d == 0); }

		// The nearest box that the ray meets within distance, leaving out boxes the ray starts inside.
		internal static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			Vector3 dir = direction.normalized;
			float best = float.MaxValue;
			foreach (GameObject g in objects)
			{
				Collider c = g ? g.collider : null;
				if (!c) continue;
				float t;
				if (Meets(origin, dir, c.Min, c.Max, out t) && t <= distance && t < best)
				{
					best = t;
					hit.collider = c;
					hit.distance = t;
					hit.point = origin + dir * t;
				}
			}
			return hit.collider != null;
		}

		static bool Meets(Vector3 o, Vector3 d, Vector3 min, Vector3 max, out float t)
		{
			float[] oo = { o.x, o.y, o.z }, dd = { d.x, d.y, d.z }, lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
			float near = 0, far = float.MaxValue;
			bool inside = true;
			t = 0;
			for (int i = 0; i < 3; i++)
			{
				if (!(oo[i] > lo[i] && oo[i] < hi[i])) inside = false;
				if (dd[i] == 0)
				{
					if (oo[i] < lo[i] || oo[i] > hi[i]) return false;
					continue;
				}
				float t1 = (lo[i] - oo[i]) / dd[i], t2 = (hi[i] - oo[i]) / dd[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			t = near;
			return !inside && near <= far;
		}

		// A copy of the object and its components: the engine's parts whole, a script's serialized
		// fields (public, not [NonSerialized]); references into the original go to the copy.
		internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.tag = original.tag;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			map[original] = clone;
			map[original.transform] = clone.transform;
			foreach (Component c in original.components)
				if (!(c is Transform))
				{
					Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
					clone.Attach(copy);
					map[c] = copy;
				}
			foreach (Component c in original.components)
			{
				Component copy = (Component)map[c];
				for (Type k = c.GetType(); k != typeof(Component); k = k.BaseType)
					foreach (FieldInfo f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (Copied(c, f)) f.SetValue(copy, Remap(f.GetValue(c), map));
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Renderer r = clone.renderer;
			if (r && r.material) r.material = new Material(r.material);
			foreach (Component c in clone.components.ToArray()) if (c is MonoBehaviour) Awake((MonoBehaviour)c);
			return clone;
		}

		static bool Copied(Component c, FieldInfo f)
		{
			if (!(c is MonoBehaviour) || f.DeclaringType.Assembly == typeof(Scene).Assembly) return f.Name != "<gameObject>k__BackingField" && f.Name != "started";
			if (f.IsNotSerialized) return false;
			// Private fields marked [SerializeField] are not copied, though Unity serializes them.
			return f.IsPublic;
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			Object o = v as Object;
			if (!ReferenceEquals(o, null)) return map.TryGetValue(o, out Object m) ? m : o;
			Array a = v as Array;
			// A List or other non-array value stays shared with the original, where Unity copies
			// serializable ones.
			if (a == null) return v;
			Array copy = (Array)a.Clone();
			if (typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
			return copy;
		}
	}
}
