// Stand-in for UnityEngine.SceneManagement: a load happens at the end of the frame, everything not kept is destroyed,
// the host lays out the named scene, then sceneLoaded fires. A scene with no layout is refused as one missing from the build.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public enum LoadSceneMode { Single = 0, Additive = 1 }

	public static class SceneManager
	{
		static readonly Dictionary<string, Action> layouts = new Dictionary<string, Action>();
		static Scene active = new Scene { name = "" };
		static string pending;
		static AsyncOperation pendingOp;

		public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

		/// <summary>The host's layout of a scene: builds its objects, components and field values.</summary>
		public static void AddLayout(string name, Action layout)
		{
			layouts[name] = layout;
		}

		public static Scene GetActiveScene() => active;

		public static void LoadScene(string sceneName)
		{
			if (Refused(sceneName)) return;
			pending = sceneName;
			pendingOp = null;
		}

		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			var op = new AsyncOperation();
			if (Refused(sceneName)) return op;
			pending = sceneName;
			pendingOp = op;
			return op;
		}

		static bool Refused(string sceneName)
		{
			if (layouts.ContainsKey(sceneName)) return false;
			Engine.Print("[scene] Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
			return true;
		}

		/// <summary>An async load takes a few frames, its progress rising to 0.9, then loads.</summary>
		internal static void LoadPending()
		{
			if (pending == null) return;
			if (pendingOp != null && pendingOp.progress < 0.89f) { pendingOp.progress = Math.Min(0.9f, pendingOp.progress + 0.3f); return; }
			string name = pending;
			var op = pendingOp;
			pending = null; pendingOp = null;
			Engine.Unload();
			active = new Scene { name = name };
			Engine.Layout(layouts[name]);
			if (op != null) { op.progress = 1f; op.isDone = true; }
			sceneLoaded?.Invoke(active, LoadSceneMode.Single);
		}

		internal static void Reset()
		{
			active = new Scene { name = "" };
			pending = null; pendingOp = null;
			sceneLoaded = null;
		}
	}
}

namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
		public bool allowSceneActivation { get; set; } = true;
	}
}
