// Stand-in for the Unity runtime: the world of live objects, the frame loop with its message methods and coroutines,
// Instantiate, Destroy and scene loading. The host (player/) drives it with Frame() and lays out scenes through SceneManager.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> running = new List<Coroutine>();
		static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static bool buildingAssets, loading;
		static float fixedAccumulator;

		/// <summary>Where the device's own output (alerts, ads, store, sign-in) is printed.</summary>
		public static TextWriter Out = Console.Out;
		/// <summary>Exceptions thrown by scripts: logged and skipped, as Unity does.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();
		public static bool QuitRequested { get; internal set; }
		/// <summary>The host's contacts, delivered in each physics step after FixedUpdate.</summary>
		public static Action Contacts;
		/// <summary>Device answers that arrive on the next frame.</summary>
		internal static Action Later;

		public static void Print(string line) => Out.WriteLine(line);

		/// <summary>Builds prefabs: objects made inside are assets, never awake and never found.</summary>
		public static T BuildAsset<T>(Func<T> build)
		{
			buildingAssets = true;
			try { return build(); } finally { buildingAssets = false; }
		}

		internal static void Register(GameObject go)
		{
			if (!go.isAsset) objects.Add(go);
		}

		internal static IEnumerable<GameObject> Live() => objects.Where(g => !g.isDestroyed).ToList();

		/// <summary>The live object of that name that is active in the hierarchy (the host's lookups).</summary>
		public static GameObject FindActive(string name) => Live().FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		internal static void Added(Component c)
		{
			if (c is MonoBehaviour mb)
			{
				behaviours.Add(mb);
				if (!loading && !c.gameObject.isAsset && c.gameObject.activeInHierarchy)
				{
					mb.awoken = true;
					Send(mb, "Awake");
					if (mb.enabled) Send(mb, "OnEnable");
				}
			}
		}

		static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (Transform t in go.transform.children.ToList())
				foreach (var g in Tree(t.gameObject)) yield return g;
		}

		internal static void Activate(GameObject go)
		{
			if (loading || go.isAsset) return;
			foreach (var g in Tree(go).Where(g => g.activeInHierarchy).ToList())
			{
				foreach (var mb in g.components.OfType<MonoBehaviour>().ToList())
				{
					if (mb.isDestroyed || !g.activeInHierarchy) continue;
					if (!mb.awoken) { mb.awoken = true; Send(mb, "Awake"); }
					if (mb.enabled && g.activeInHierarchy) Send(mb, "OnEnable");
				}
			}
		}

		internal static void Deactivate(GameObject go)
		{
			if (loading || go.isAsset) return;
			foreach (var g in Tree(go).ToList())
				foreach (var mb in g.components.OfType<MonoBehaviour>().ToList())
				{
					mb.StopAllCoroutines();
					if (mb.awoken && mb.enabled) Send(mb, "OnDisable");
				}
		}

		/// <summary>Calls a message method (public or not) if the script has one; an exception is logged and the frame goes on.</summary>
		public static void Send(Component target, string message, params object[] args)
		{
			var t = target.GetType();
			if (!methods.TryGetValue((t, message), out var m))
			{
				// A message method is found only when its parameter count equals the number of
				// arguments sent. Unity also calls collision and trigger messages that are
				// declared without their parameter; this stub skips them.
				for (var k = t; k != null && m == null; k = k.BaseType)
					m = k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == message && x.GetParameters().Length == args.Length);
				methods[(t, message)] = m;
			}
			if (m == null) return;
			try { m.Invoke(target, args); }
			catch (TargetInvocationException e) { Fault(e.InnerException); }
		}

		public static IEnumerable<GameObject> ActiveObjects() => Live().Where(g => g.activeInHierarchy);

		/// <summary>Runs host-delivered input; an exception is logged as a script's would be.</summary>
		public static void Run(Action action)
		{
			try { action(); } catch (Exception e) { Fault(e); }
		}

		public static void Fault(Exception e)
		{
			Errors.Add(e);
			Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + Environment.NewLine + e.StackTrace);
		}

		/// <summary>Sends a message to every script on the object.</summary>
		public static void SendToAll(GameObject go, string message, params object[] args)
		{
			foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
				if (!mb.isDestroyed && (mb.enabled || message.StartsWith("On"))) Send(mb, message, args);
		}

		static IEnumerable<MonoBehaviour> Running()
			=> behaviours.Where(b => !b.isDestroyed && b.awoken && b.enabled && b.gameObject.activeInHierarchy && !b.gameObject.isAsset).ToList();

		/// <summary>One frame, as Unity runs it: Start, FixedUpdate steps, Update, coroutines, LateUpdate, end of frame, destroys, scene load.</summary>
		public static void Frame(float dt = 1f / 60f)
		{
			Input.BeginFrame();
			Time.frameCount++;
			Time.realtimeSinceStartup += dt;
			Time.deltaTime = dt;
			Time.time += dt;
			var later = Later;
			Later = null;
			later?.Invoke();
			StartPending();
			fixedAccumulator += dt;
			// Fixed steps repeat as often as the accumulated time allows, with no cap. Unity
			// limits this catch-up through Time.maximumDeltaTime.
			while (fixedAccumulator >= Time.fixedDeltaTime - 1e-6f)
			{
				fixedAccumulator -= Time.fixedDeltaTime;
				float keep = Time.deltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				foreach (var b in Running()) if (!b.isDestroyed && b.enabled) Send(b, "FixedUpdate");
				Contacts?.Invoke();
				Resume(c => c.wait is WaitForFixedUpdate);
				Time.deltaTime = keep;
			}
			StartPending();
			foreach (var b in Running()) if (!b.isDestroyed && b.enabled && b.gameObject.activeInHierarchy) Send(b, "Update");
			Resume(c => c.Ready());
			foreach (var b in Running()) if (!b.isDestroyed && b.enabled && b.gameObject.activeInHierarchy) Send(b, "LateUpdate");
			Resume(c => c.wait is WaitForEndOfFrame);
			EndOfFrame();
		}

		/// <summary>Start for the scripts that have not started: before the host's input, as before an Update.</summary>
		public static void StartPending()
		{
			for (var list = Running().Where(b => !b.started).ToList(); list.Count > 0; list = Running().Where(b => !b.started).ToList())
				foreach (var b in list)
				{
					b.started = true;
					if (!b.isDestroyed && b.enabled && b.gameObject.activeInHierarchy) Send(b, "Start");
				}
		}

		static void Resume(Func<Coroutine, bool> due)
		{
			foreach (var c in running.Where(c => c.frame < Time.frameCount && !c.done && due(c)).ToList())
				if (!c.done) c.Step();
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine(owner, routine);
			// On an inactive object the coroutine is returned but never stepped, and no error is
			// raised. Unity logs an error that the coroutine could not be started.
			if (!owner.gameObject.activeInHierarchy) return c;
			owner.coroutines.Add(c);
			running.Add(c);
			c.Step();
			return c;
		}

		internal static void Destroy(Object obj, float t)
		{
			if (obj is null || obj.isDestroyed) return;
			doomed.Add((obj, Time.time + t));
		}

		static void EndOfFrame()
		{
			foreach (var d in doomed.Where(d => d.at <= Time.time + 1e-5f).ToList())
			{
				doomed.Remove(d);
				DestroyNow(d.obj);
			}
			SceneManager.LoadPending();
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj is null || obj.isDestroyed) return;
			if (obj is GameObject go)
			{
				if (go.activeInHierarchy) Deactivate(go);
				go.transform.parentValue?.children.Remove(go.transform);
				foreach (var g in Tree(go).ToList())
				{
					foreach (var mb in g.components.OfType<MonoBehaviour>().ToList())
					{
						mb.StopAllCoroutines();
						if (mb.awoken) Send(mb, "OnDestroy");
					}
					foreach (var c in g.components) c.isDestroyed = true;
					g.isDestroyed = true;
				}
				objects.RemoveAll(o => o.isDestroyed);
				behaviours.RemoveAll(b => b.isDestroyed);
			}
			else if (obj is Component c && !(c is Transform))
			{
				if (c is MonoBehaviour mb)
				{
					mb.StopAllCoroutines();
					if (mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy) Send(mb, "OnDisable");
					if (mb.awoken) Send(mb, "OnDestroy");
					behaviours.Remove(mb);
				}
				c.isDestroyed = true;
				c.gameObject.components.Remove(c);
			}
			else obj.isDestroyed = true;
		}

		/// <summary>Unloads everything that is not kept (DontDestroyOnLoad).</summary>
		internal static void Unload()
		{
			foreach (var go in Live().Where(g => g.transform.parent == null && !g.persistent).ToList()) DestroyNow(go);
			doomed.RemoveAll(d => d.obj.isDestroyed);
		}

		/// <summary>Lays out a scene: objects made inside are woken together once the layout is done.</summary>
		internal static void Layout(Action build)
		{
			int first = objects.Count;
			loading = true;
			try { build(); } finally { loading = false; }
			foreach (var go in objects.Skip(first).Where(g => g.transform.parent == null && g.activeSelf).ToList())
				Activate(go);
		}

		// ---- Instantiate: a deep copy whose references into the copied hierarchy point at the copies ----

		internal static T Instantiate<T>(T original, Vector3? position, Transform parent) where T : Object
		{
			if (original is null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? ((Component)(Object)original).gameObject;
			var map = new Dictionary<Object, Object>();
			bool keepAssets = buildingAssets;
			buildingAssets = false;
			loading = true;
			GameObject copy;
			try
			{
				copy = CloneTree(src, map);
				copy.name = src.name + "(Clone)";
				foreach (var pair in map.ToList()) CopyFields(pair.Key, pair.Value, map);
				copy.transform.parentValue = null;
				if (parent != null) { copy.transform.parentValue = parent; parent.children.Add(copy.transform); }
				if (position.HasValue) copy.transform.position = position.Value;
				else if (parent != null) copy.transform.localPosition = src.transform.localPosition;
			}
			finally { loading = false; buildingAssets = keepAssets; }
			if (copy.activeInHierarchy) Activate(copy);
			return (T)map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
		{
			var go = new GameObject(src.name) { tag = src.tag, layer = src.layer };
			go.activeSelfValue = src.activeSelfValue;
			map[src] = go;
			map[src.transform] = go.transform;
			foreach (var c in src.components.Where(c => !(c is Transform) && !c.isDestroyed))
			{
				var nc = (Component)Activator.CreateInstance(c.GetType());
				nc.gameObject = go;
				go.components.Add(nc);
				if (nc is MonoBehaviour mb) behaviours.Add(mb);
				map[c] = nc;
			}
			foreach (var child in src.transform.children)
			{
				var cc = CloneTree(child.gameObject, map);
				cc.transform.parentValue = go.transform;
				go.transform.children.Add(cc.transform);
			}
			return go;
		}

		static readonly HashSet<string> engineOnly = new HashSet<string> { "<gameObject>k__BackingField", "isDestroyed", "awoken", "started", "coroutines", "parentValue", "children", "persistent", "isAsset", "components" };

		/// <summary>Engine components copy all their data; scripts copy what Unity serializes (public or [SerializeField] fields).</summary>
		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			if (from is GameObject) return;
			bool engineType = from.GetType().Assembly == typeof(Engine).Assembly;
			for (var t = from.GetType(); t != null && t != typeof(Object); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (engineOnly.Contains(f.Name)) continue;
					// Every public or [SerializeField] instance field that is not readonly is
					// copied here, whatever its type. Unity skips field types it cannot serialize,
					// such as Dictionary, so its copy keeps the field's initial value.
					bool serialized = engineType || f.IsPublic || f.GetCustomAttribute<SerializeField>() != null;
					if (!serialized || f.IsInitOnly) continue;
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			switch (v)
			{
				case Object o: return map.TryGetValue(o, out var m) ? m : o;
				case Array a:
					var na = (Array)a.Clone();
					for (int i = 0; i < na.Length; i++) na.SetValue(Remap(a.GetValue(i), map), i);
					return na;
				case Material mat: return mat.Clone();
				case Events.UnityEvent e:
					var ne = (Events.UnityEvent)Activator.CreateInstance(e.GetType());
					foreach (var c in e.persistentCalls) ne.AddPersistentCall((Object)Remap(c.target, map), c.method, c.argument);
					return ne;
				// A List or any other reference value falls to this case, so the copy shares the
				// original's object. Unity's Instantiate gives serialized List fields their own
				// copies.
				default: return v;
			}
		}

		/// <summary>Back to an empty world, as a new run of the game (used between tests).</summary>
		public static void Reset()
		{
			foreach (var go in objects.ToList()) { go.isDestroyed = true; foreach (var c in go.components) c.isDestroyed = true; }
			objects.Clear(); behaviours.Clear(); running.Clear(); doomed.Clear();
			Errors.Clear();
			QuitRequested = false;
			Later = null;
			fixedAccumulator = 0;
			Time.Reset();
			Input.Reset();
			SceneManager.Reset();
			PlayerPrefs.Reset();
			Services.Reset();
		}
	}

	/// <summary>A running coroutine; nested enumerators run as one stack.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator root;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object wait;
		internal int frame;
		internal float until;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; root = routine; stack.Push(routine); }

		internal void Stop()
		{
			done = true;
			owner.coroutines.Remove(this);
			Engine.running.Remove(this);
		}

		internal bool Ready()
		{
			switch (wait)
			{
				case null: return true;
				case WaitForSeconds w: return Time.time >= until - 1e-5f;
				case WaitForSecondsRealtime r: return Time.realtimeSinceStartup >= until - 1e-5f;
				case Coroutine c: return c.done;
				case AsyncOperation op: return op.isDone;
				case WaitForFixedUpdate _: return false;
				case WaitForEndOfFrame _: return false;
				default: return true;
			}
		}

		internal void Step()
		{
			while (!done)
			{
				bool more;
				var top = stack.Peek();
				try { more = top.MoveNext(); }
				catch (Exception e) { Engine.Fault(e); Stop(); return; }
				if (done) return;
				if (!more)
				{
					stack.Pop();
					if (stack.Count == 0) { Stop(); return; }
					continue;
				}
				var y = top.Current;
				if (y is IEnumerator nested) { stack.Push(nested); continue; }
				wait = y;
				frame = Time.frameCount;
				if (y is WaitForSeconds ws) until = Time.time + ws.seconds;
				if (y is WaitForSecondsRealtime wr) until = Time.realtimeSinceStartup + wr.seconds;
				return;
			}
		}
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction { internal readonly float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
	public sealed class WaitForSecondsRealtime : YieldInstruction { internal readonly float seconds; public WaitForSecondsRealtime(float time) { seconds = time; } }
	public sealed class WaitForFixedUpdate : YieldInstruction { }
	public sealed class WaitForEndOfFrame : YieldInstruction { }

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public class PropertyAttribute : Attribute { }
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public sealed class SpaceAttribute : PropertyAttribute { public SpaceAttribute() { } public SpaceAttribute(float height) { } }
}
