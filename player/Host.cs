/*
 * Runs the game headless from text lines. Start loads the preferences, registers the prefab and
 * scene builders, loads Splash and runs one frame. Each later line goes through Do, which turns it
 * into a button call, pointer or drag events, contact messages, a service switch or a wait, and
 * usually advances one frame. Register installs Sweep as the Engine's contact hook; Sweep and
 * Register share the sweepers, inside and primed sets. Stop saves the preferences.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Player
{
	/// <summary>Does Unity's part on the phone: registers prefabs and scene layouts, runs frames at 60 per second, feeds input.</summary>
	public static class Host
	{
		public static bool Quit => Engine.QuitRequested;

		/// <summary>
		/// Preferences load before any scene is laid out, so scripts that run in Splash's first
		/// frame read stored values.
		/// </summary>
		public static void Start()
		{
			PlayerPrefs.Load();
			Register();
			SceneManager.LoadScene("Splash");
			Engine.Frame();
		}

		/// <summary>The prefabs, the scene layouts and the contacts the host delivers by itself.</summary>
		public static void Register()
		{
			Prefabs.Register();
			Scenes.Register();
			// Register can run more than once; emptying these drops triggers and overlap pairs
			// left from objects of an earlier registration.
			sweepers.Clear();
			inside.Clear();
			primed.Clear();
			Engine.Contacts = Sweep;
		}

		public static void Stop() => PlayerPrefs.Save();

		static readonly List<GameObject> sweepers = new List<GameObject>();
		/// <summary>
		/// Trigger-object pairs whose boxes overlapped on the last sweep; an enter is sent only
		/// when a pair is newly added, so an overlap lasting many frames reports once.
		/// </summary>
		static readonly HashSet<(GameObject, GameObject)> inside = new HashSet<(GameObject, GameObject)>();

		static readonly HashSet<GameObject> primed = new HashSet<GameObject>();

		/// <summary>
		/// A screen-edge trigger that the camera carries past what it leaves behind (the pools' recyclers): the host
		/// delivers its trigger contacts itself, when a collider's box comes into its box (what lies there from the
		/// start, like the ground, never comes in). Every other contact comes from the input lines.
		/// </summary>
		public static void Sweeps(GameObject trigger) => sweepers.Add(trigger);

		static void Sweep()
		{
			// Destroyed objects compare equal to null under Unity's equality, so triggers and
			// pairs that lost an object are dropped before the pass.
			sweepers.RemoveAll(s => s == null);
			inside.RemoveWhere(p => p.Item1 == null || p.Item2 == null);
			// Both lists are copied first because a handler may activate, deactivate or destroy
			// objects during the loop.
			foreach (var s in sweepers.Where(s => s.activeInHierarchy).ToList())
				foreach (var go in Engine.ActiveObjects().Where(g => g != s && g.GetComponents<Collider2D>().Any(c => c.enabled)).ToList())
				{
					if (s == null || go == null) continue;
					if (!Overlap(Box(s), Box(go))) { inside.Remove((s, go)); continue; }
					// Worked case: the ground overlaps a trigger on its first sweep, so the pair
					// is added but nothing is sent, and on later sweeps Add returns false. A
					// cactus that moves into the box later is a new pair on a primed trigger, so
					// both sides get OnTriggerEnter2D. Once its box stops overlapping, the pair is
					// removed and a later return fires again.
					if (!inside.Add((s, go)) || !primed.Contains(s)) continue;
					Engine.SendToAll(go, "OnTriggerEnter2D", Collider(s));
					if (s != null && go != null) Engine.SendToAll(s, "OnTriggerEnter2D", Collider(go));
				}
			// Every listed trigger is primed here, inactive ones too, so a trigger switched on
			// later sends enters on its next sweep for whatever already lies in its box.
			primed.UnionWith(sweepers);
		}

		/// <summary>
		/// A box collider gives a box centred at the position plus the offset, its size multiplied
		/// by the local scale only: size (8, 7) at scale (2, 1) gives 16 × 7. Without a box
		/// collider the sprite's bounds are used. Without either, the result is a box the size of
		/// the scale, centred at the position.
		/// </summary>
		static Bounds Box(GameObject go)
		{
			var box = go.GetComponent<BoxCollider2D>();
			var sprite = go.GetComponent<SpriteRenderer>();
			Vector3 scale = go.transform.localScale;
			if (box != null) return new Bounds(go.transform.position + (Vector3)box.offset, new Vector3(box.size.x * scale.x, box.size.y * scale.y, 0));
			return sprite != null ? sprite.bounds : new Bounds(go.transform.position, scale);
		}

		static bool Overlap(Bounds a, Bounds b)
			=> a.min.x <= b.max.x && b.min.x <= a.max.x && a.min.y <= b.max.y && b.min.y <= a.max.y;

		/// <summary>
		/// Runs round(seconds × 60) frames: 0.5 gives 30, and 0 or less gives none. It stops early
		/// once the game quits.
		/// </summary>
		public static void Wait(float seconds)
		{
			for (int i = (int)Math.Round(seconds * 60); i > 0 && !Quit; i--) Engine.Frame();
		}

		/// <summary>One input line, as in the README's table.</summary>
		public static void Do(string line)
		{
			string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w[0].StartsWith("#")) return;
			Engine.StartPending();
			try
			{
				switch (w[0])
				{
					case "wait": Wait(float.Parse(w[1], CultureInfo.InvariantCulture)); return;
					case "click": Click(w[1], w[2], w.Length > 3 ? string.Join(" ", w.Skip(3)) : null); break;
					case "down": Pointer<IPointerDownHandler>(w[1], (h, d) => h.OnPointerDown(d)); break;
					case "up": Pointer<IPointerUpHandler>(w[1], (h, d) => h.OnPointerUp(d)); break;
					case "enter": Pointer<IPointerEnterHandler>(w[1], (h, d) => h.OnPointerEnter(d)); break;
					case "exit": Pointer<IPointerExitHandler>(w[1], (h, d) => h.OnPointerExit(d)); break;
					case "swipe": Swipe(w[1], float.Parse(w[2], CultureInfo.InvariantCulture)); break;
					// Only escape is accepted. This case runs a frame for the key and then the
					// shared frame below, two in all.
					case "key":
						Word(w[1], "escape");
						Input.PressAndRelease(KeyCode.Escape);
						Engine.Frame();
						break;
					case "hit": Contact(w[1], w[2], "OnCollisionEnter2D"); break;
					case "leave": Contact(w[1], w[2], "OnCollisionExit2D"); break;
					case "trigger": Contact(w[1], w[2], "OnTriggerEnter2D"); break;
					case "answer": if (!AndroidNativeFunctions.Answer(Word(w[1], "positive", "negative", "neutral"))) Engine.Print("no alert on screen"); break;
					case "show": Show(); return;
					case "online": Services.Online = Word(w[1], "yes", "no") == "yes"; return;
					// The word's place in videoEnds becomes the ShowResult value: failed 0,
					// skipped 1, finished 2.
					case "video": Services.AdResult = (ShowResult)Array.IndexOf(videoEnds, Word(w[1], videoEnds)); return;
					case "account": PlayGamesPlatform.SignInAccount("player"); return;
					default: Engine.Print("unknown action: " + line); return;
				}
			}
			catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException || e is InvalidCastException || e is OverflowException)
			{
				Engine.Print("unreadable line: " + line);
				return;
			}
			if (!Quit) Engine.Frame();
		}

		/// <summary>How a rewarded video ends, in ShowResult's order.</summary>
		static readonly string[] videoEnds = { "failed", "skipped", "finished" };

		/// <summary>The word, when it is one of those the line takes.</summary>
		static string Word(string word, params string[] words) => words.Contains(word) ? word : throw new FormatException();

		static GameObject Find(string name)
		{
			var go = Engine.FindActive(name);
			if (go == null) Engine.Print("no active object " + name);
			return go;
		}

		/// <summary>The active button whose On Click calls the method on the object; without one, the object's own button.</summary>
		static void Click(string objectName, string method, string arg)
		{
			var buttons = Engine.ActiveObjects().Select(g => g.GetComponent<Button>()).Where(b => b != null && b.enabled).ToList();
			// A button matches when one of its persistent calls meets three tests. It targets an
			// object with that name, directly or through one of its components. It names the
			// method. When the line gave an argument, it passes that argument.
			var button = buttons.FirstOrDefault(b => b.onClick.persistentCalls.Any(c => Named(c.target, objectName) && c.method == method && (arg == null || c.argument == arg)));
			var target = Engine.FindActive(objectName);
			if (button == null && target == null) { Engine.Print("no active object " + objectName); return; }
			button = button ?? target.GetComponent<Button>();
			if (button != null && !button.interactable) { Engine.Print(objectName + " is not interactable"); return; }
			// A matched button on another object runs all its persistent calls in order. Otherwise
			// the method from the line is called on the named object directly.
			if (button != null && button.onClick.persistentCalls.Count > 0 && button.gameObject != target)
				foreach (var c in button.onClick.persistentCalls.ToList()) Call(c.target, c.method, c.argument);
			else Call(target, method, arg);
		}

		static bool Named(UnityEngine.Object o, string name) => o != null && (o as GameObject ?? (o as Component)?.gameObject)?.name == name;

		/// <summary>Calls the method on the object (GameObject.SetActive) or on the first of its components that has it.</summary>
		public static void Call(UnityEngine.Object target, string method, string arg)
		{
			var go = target as GameObject ?? ((Component)target).gameObject;
			if (method == "SetActive" && target is GameObject) { go.SetActive(bool.Parse(arg)); return; }
			var candidates = target is GameObject ? go.GetComponents<Component>() : new[] { (Component)target };
			foreach (var c in candidates)
			{
				var m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
					.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (arg == null ? 0 : 1));
				if (m == null) continue;
				// The argument converts to the parameter's type with invariant culture, so "1.5"
				// becomes the float 1.5 whatever the machine's locale.
				object[] args = arg == null ? new object[0] : new[] { Convert.ChangeType(arg, m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
				try { m.Invoke(c, args); }
				catch (TargetInvocationException e) { Engine.Fault(e.InnerException); }
				return;
			}
			Engine.Print("no method " + method + " on " + go.name);
		}

		static readonly Vector2 centre = new Vector2(960, 540);

		static void Pointer<T>(string objectName, Action<T, PointerEventData> send) where T : class
		{
			var go = Find(objectName);
			if (go == null) return;
			var data = new PointerEventData { position = centre, pressPosition = centre, pointerPress = go };
			// Walks from the object up through its parents. Every enabled handler on the first one
			// that has any gets the event; objects above it get nothing.
			for (var t = go.transform; t != null; t = t.parent)
			{
				var handlers = t.gameObject.GetComponents<T>().Where(h => ((Behaviour)(object)h).enabled).ToList();
				if (handlers.Count == 0) continue;
				foreach (var h in handlers) Engine.Run(() => send(h, data));
				return;
			}
		}

		/// <summary>
		/// Each phase is a separate Pointer call with its own event data. For "swipe Panel -300",
		/// OnDrag gets delta (-300, 0) and a position 300 left of centre, and OnEndDrag gets the
		/// same position.
		/// </summary>
		static void Swipe(string objectName, float dx)
		{
			Pointer<IBeginDragHandler>(objectName, (h, d) => h.OnBeginDrag(d));
			Pointer<IDragHandler>(objectName, (h, d) => { d.delta = new Vector2(dx, 0); d.position = centre + d.delta; h.OnDrag(d); });
			Pointer<IEndDragHandler>(objectName, (h, d) => { d.position = centre + new Vector2(dx, 0); h.OnEndDrag(d); });
		}

		static void Contact(string a, string b, string message)
		{
			var ga = Find(a);
			var gb = Find(b);
			if (ga == null || gb == null) return;
			bool trigger = message.StartsWith("OnTrigger");
			Engine.SendToAll(ga, message, trigger ? (object)Collider(gb) : new Collision2D(gb));
			if (gb != null) Engine.SendToAll(gb, message, trigger ? (object)Collider(ga) : new Collision2D(ga));
		}

		static Collider2D Collider(GameObject go) => new Collision2D(go).collider;

		/// <summary>The active scene, each active Text (object name and text), and the coins.</summary>
		public static void Show()
		{
			Engine.Print("scene " + SceneManager.GetActiveScene().name);
			foreach (var t in Engine.ActiveObjects().SelectMany(g => g.GetComponents<Text>()).Where(t => t.enabled))
				Engine.Print("  " + t.gameObject.name + ": " + t.text.Replace("\n", " "));
			Engine.Print("coins " + PlayerPrefs.GetInt("Coins", 0));
		}
	}
}
