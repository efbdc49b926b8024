// Stand-in for the engine components the scripts touch, kept as plain data: audio, animator, 2D body, renderers,
// materials, colliders, camera, collisions and Physics2D.OverlapCircle (enabled box colliders on the masked layers).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		float volumeValue = 1f;
		/// <summary>Clamped to 0..1, as in Unity.</summary>
		public float volume { get => volumeValue; set => volumeValue = Mathf.Clamp01(value); }
		public bool loop;
		/// <summary>How many times Play was called.</summary>
		public int plays;
		public void Play() => plays++;
	}

	/// <summary>Keeps the triggers set (in order) and the bools; no animation is played.</summary>
	public class Animator : Behaviour
	{
		public readonly List<string> triggers = new List<string>();
		public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public float speed = 1f;
		public void SetTrigger(string name) => triggers.Add(name);
		public void SetBool(string name, bool value) => bools[name] = value;
		public void Rebind() { triggers.Clear(); bools.Clear(); }
	}

	/// <summary>Keeps velocity and gravity; there is no simulation, so nothing moves by itself.</summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1f;
		public bool isKinematic;
		public void MovePosition(Vector2 position) => transform.position = new Vector3(position.x, position.y, transform.position.z);
	}

	public class Material
	{
		public Color color = Color.white;
		public Vector2 mainTextureOffset;
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public void SetColor(string name, Color value) => colors[name] = value;
		public Color GetColor(string name) => colors.TryGetValue(name, out var c) ? c : Color.white;
		public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; if (name == "_MainTex") mainTextureOffset = value; }
		internal Material Clone() => new Material { color = color, mainTextureOffset = mainTextureOffset }.With(colors, offsets);
		Material With(Dictionary<string, Color> c, Dictionary<string, Vector2> o)
		{
			foreach (var p in c) colors[p.Key] = p.Value;
			foreach (var p in o) offsets[p.Key] = p.Value;
			return this;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer { }

	public sealed class Sprite : Object
	{
		public Sprite() { name = "blank"; }
		public Sprite(string name) { this.name = name; }
	}

	/// <summary>The bounds are centred on the object, the size scaled by the object's scale.</summary>
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
		public Vector2 size = new Vector2(1, 1);
		public Bounds bounds => new Bounds(transform.position, new Vector3(size.x * transform.localScale.x, size.y * transform.localScale.y, 0));
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Vector2 offset;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public class PolygonCollider2D : Collider2D { }
	public class CircleCollider2D : Collider2D { public float radius = 0.5f; }

	public class Collision2D
	{
		public Collider2D collider { get; }
		public Collision2D(GameObject other) { collider = other.GetComponent<Collider2D>() ?? Physics2D.Detached(other); }
		public GameObject gameObject => collider.gameObject;
		public Transform transform => collider.transform;
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask mask) => mask.value;
		public static implicit operator LayerMask(int intVal) => new LayerMask { value = intVal };
		/// <summary>The project's layers: Unity's built-in ones and "Floor" at 8.</summary>
		static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Floor" };
		public static int NameToLayer(string name) => Array.IndexOf(names, name);
		public static int GetMask(params string[] layerNames) => layerNames.Select(NameToLayer).Where(i => i >= 0).Aggregate(0, (m, i) => m | (1 << i));
	}

	public static class Physics2D
	{
		internal static Collider2D Detached(GameObject go) => new BoxCollider2D { gameObject = go };

		/// <summary>The first enabled box collider, on an active object of a masked layer, that the circle touches.</summary>
		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
		{
			foreach (var go in Engine.Live().Where(g => g.activeInHierarchy && (layerMask & (1 << g.layer)) != 0))
				foreach (var box in go.components.OfType<BoxCollider2D>().Where(b => b.enabled && !b.isDestroyed))
				{
					Vector3 c = go.transform.position;
					float hx = box.size.x * go.transform.localScale.x / 2, hy = box.size.y * go.transform.localScale.y / 2;
					float cx = c.x + box.offset.x, cy = c.y + box.offset.y;
					float dx = Math.Max(Math.Abs(point.x - cx) - hx, 0), dy = Math.Max(Math.Abs(point.y - cy) - hy, 0);
					if (dx * dx + dy * dy <= radius * radius) return box;
				}
			return null;
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>The first active camera tagged MainCamera.</summary>
		public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);
	}
}
