using System;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
	/// <summary>What a scene or prefab file holds, made in code: objects, tags, components and field values.</summary>
	public static class Build
	{
		public static GameObject Obj(string name, GameObject parent = null, string tag = null, float x = 0, float y = 0, float z = 0, bool active = true)
		{
			var go = new GameObject(name);
			if (tag != null) go.tag = tag;
			if (parent != null) go.transform.SetParent(parent.transform, false);
			go.transform.localPosition = new Vector3(x, y, z);
			if (!active) go.SetActive(false);
			return go;
		}

		public static T Add<T>(this GameObject go, Action<T> set = null) where T : Component
		{
			var c = go.AddComponent<T>();
			set?.Invoke(c);
			return c;
		}

		public static Text Label(string name, GameObject parent, string text = "", string tag = null)
			=> Obj(name, parent, tag).Add<Text>(t => t.text = text);

		public static Image Img(string name, GameObject parent, bool active = true)
			=> Obj(name, parent, active: active).Add<Image>(i => i.sprite = Blank);

		/// <summary>A button whose On Click calls the method (with the argument) on the target.</summary>
		public static GameObject Button(string name, GameObject parent, UnityEngine.Object target, string method, string arg = null)
		{
			var go = Obj(name, parent);
			go.Add<Image>(i => i.sprite = Blank);
			go.Add<Button>().onClick.AddPersistentCall(target, method, arg);
			return go;
		}

		/// <summary>Missing art: a blank sprite.</summary>
		public static Sprite Blank => new Sprite("blank");

		public static AudioSource Sound(string tag) => Obj(tag, null, tag).Add<AudioSource>();

		/// <summary>The button, die, jump and money sounds that the scripts find by tag.</summary>
		public static void Sounds()
		{
			Sound("ButtonSound");
			Sound("DieSound");
			Sound("JumpSound");
			Sound("MoneySound");
		}

		/// <summary>Music and ads, kept across scenes; a later copy destroys itself.</summary>
		public static MusicController Kept()
		{
			Obj("AdsGameController").Add<AdsGameController>();
			return Obj("MusicController").Add<AudioSource>(a => { a.loop = true; a.volume = 0f; a.Play(); }).gameObject.Add<MusicController>();
		}

		public static GameObject Canvas() => Obj("Canvas", null, "Canvas");

		public static GameObject Camera(float x = 0, float y = 0) 
		{
			var cam = Obj("Main Camera", null, "MainCamera", x, y, -10);
			cam.Add<Camera>();
			return cam;
		}

		/// <summary>A 2D body with a box collider, for the player and what it meets.</summary>
		public static GameObject Body(string name, GameObject parent = null, string tag = null, float x = 0, float y = 0, float z = 0, bool active = true)
		{
			var go = Obj(name, parent, tag, x, y, z, active);
			go.Add<SpriteRenderer>(s => s.sprite = Blank);
			go.Add<BoxCollider2D>();
			go.Add<Rigidbody2D>();
			return go;
		}
	}
}
