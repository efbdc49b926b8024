// Stand-in for UnityEngine's object model: Object, GameObject, Component, Transform, Behaviour and MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool isDestroyed;
		public virtual string name { get; set; }

		public static bool operator ==(Object a, Object b)
		{
			bool an = a is null || a.isDestroyed, bn = b is null || b.isDestroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => o != null;
		public override bool Equals(object o) => o is Object u ? this == u : (o == null && isDestroyed);
		public override int GetHashCode() => base.GetHashCode();
		/// <summary>
		/// Only the name is returned here. Unity's ToString appends the type in parentheses.
		/// </summary>
		public override string ToString() => name;

		public static void Destroy(Object obj) => Engine.Destroy(obj, 0f);
		public static void Destroy(Object obj, float t) => Engine.Destroy(obj, t);
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			// A child passed here marks its root as kept. Unity keeps only root objects, or
			// components on them, and warns otherwise.
			if (go != null) go.transform.root.gameObject.persistent = true;
		}

		public static T Instantiate<T>(T original) where T : Object => Engine.Instantiate(original, null, null);
		/// <summary>
		/// The rotation is ignored in this stub. Unity gives the copy that rotation.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
			=> Engine.Instantiate(original, position, null);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
			=> Engine.Instantiate(original, position, parent);
		public static T Instantiate<T>(T original, Transform parent) where T : Object
			=> Engine.Instantiate(original, null, parent);
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		internal bool persistent;
		internal bool isAsset;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			isAsset = Engine.buildingAssets;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.Register(this);
		}

		public GameObject gameObject => this;
		public bool activeSelf => activeSelfValue;
		public bool activeInHierarchy => activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public bool CompareTag(string t) => tag == t;

		public void SetActive(bool value)
		{
			if (activeSelfValue == value) return;
			bool was = activeInHierarchy;
			activeSelfValue = value;
			bool now = activeInHierarchy;
			if (!was && now) Engine.Activate(this);
			else if (was && !now) Engine.Deactivate(this);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type t)
		{
			var c = (Component)Activator.CreateInstance(t);
			c.gameObject = this;
			components.Add(c);
			Engine.Added(c);
			return c;
		}

		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault(c => !((Object)(object)c).isDestroyed);
		public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();
		public T GetComponentInChildren<T>() where T : class => GetComponentInChildren<T>(false);
		public T GetComponentInChildren<T>(bool includeInactive) where T : class
			=> GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
		public T[] GetComponentsInChildren<T>() where T : class => GetComponentsInChildren<T>(false);
		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : class
		{
			var list = new List<T>(components.OfType<T>().Where(c => !((Object)(object)c).isDestroyed));
			foreach (Transform child in transform.children.ToList()) Collect(child.gameObject, includeInactive, list);
			return list.ToArray();
		}
		static void Collect<T>(GameObject go, bool includeInactive, List<T> list) where T : class
		{
			if (!includeInactive && !go.activeInHierarchy) return;
			list.AddRange(go.components.OfType<T>().Where(c => !((Object)(object)c).isDestroyed));
			foreach (Transform child in go.transform.children.ToList()) Collect(child.gameObject, includeInactive, list);
		}

		/// <summary>
		/// A tag that is not defined gives null in this stub. Unity throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) => Engine.Live().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Live().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public bool CompareTag(string t) => gameObject.tag == t;
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
		public T[] GetComponents<T>() where T : class => gameObject.GetComponents<T>();
		public T GetComponentInChildren<T>() where T : class => gameObject.GetComponentInChildren<T>();
		public T GetComponentInChildren<T>(bool includeInactive) where T : class => gameObject.GetComponentInChildren<T>(includeInactive);
		public T[] GetComponentsInChildren<T>() where T : class => gameObject.GetComponentsInChildren<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : class => gameObject.GetComponentsInChildren<T>(includeInactive);
	}

	/// <summary>Translation only: the world position is the parent's world position plus the local position.</summary>
	public class Transform : Component, IEnumerable
	{
		internal Transform parentValue;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			// The world position is a plain sum of local positions. Unity also applies each
			// parent's rotation and scale, which this stub stores but never uses.
			get => parentValue == null ? localPosition : parentValue.position + localPosition;
			set => localPosition = parentValue == null ? value : value - parentValue.position;
		}

		/// <summary>Setting it keeps the world position, as Unity does.</summary>
		public Transform parent
		{
			get => parentValue;
			set => SetParent(value, true);
		}

		public void SetParent(Transform p) => SetParent(p, true);
		public void SetParent(Transform p, bool worldPositionStays)
		{
			bool was = gameObject.activeInHierarchy;
			Vector3 world = position;
			parentValue?.children.Remove(this);
			parentValue = p;
			p?.children.Add(this);
			if (worldPositionStays) position = world;
			bool now = gameObject.activeInHierarchy;
			if (!was && now) Engine.Activate(gameObject);
			else if (was && !now) Engine.Deactivate(gameObject);
		}

		public Transform root => parentValue == null ? this : parentValue.root;
		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
	}

	public class Behaviour : Component
	{
		internal bool enabledValue = true;
		public bool enabled
		{
			get => enabledValue;
			set
			{
				if (enabledValue == value) return;
				enabledValue = value;
				if (this is MonoBehaviour mb && gameObject != null && gameObject.activeInHierarchy && !gameObject.isAsset && !Engine.loading)
				{
					if (value) { if (!mb.awoken) Engine.Send(mb, "Awake"); mb.awoken = true; Engine.Send(mb, "OnEnable"); }
					else Engine.Send(mb, "OnDisable");
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
		public void StopCoroutine(IEnumerator routine)
		{
			foreach (var c in coroutines.Where(c => ReferenceEquals(c.root, routine)).ToList()) c.Stop();
		}
		public void StopCoroutine(Coroutine routine) => routine?.Stop();
		public void StopAllCoroutines()
		{
			foreach (var c in coroutines.ToList()) c.Stop();
		}
	}
}
