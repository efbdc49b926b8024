using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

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
	}
}
