using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using static Player.Build;

namespace Player
{
	/// <summary>The scene layouts. Each Register* method (one file a scene or group of scenes) adds its layouts.</summary>
	public static partial class Scenes
	{
		public static void Register()
		{
			foreach (var m in typeof(Scenes).GetMethods(BindingFlags.Static | BindingFlags.NonPublic).Where(m => m.Name.StartsWith("Register")))
				m.Invoke(null, null);
		}

		static void Add(string name, System.Action layout) => SceneManager.AddLayout(name, layout);

		/// <summary>A screen-edge trigger that the camera carries, at x, with its script; the host delivers its contacts.</summary>
		static void EdgeTrigger<T>(string name, GameObject camera, float x, string tag = null) where T : MonoBehaviour
			=> Host.Sweeps(Obj(name, camera, tag, x, 0, 10).Add<BoxCollider2D>(b => { b.isTrigger = true; b.size = new Vector2(1, 20); }).gameObject.Add<T>().gameObject);
	}
}
