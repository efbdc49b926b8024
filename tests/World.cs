using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Player;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// A fresh run of the game for each test: an empty world, no preferences (in a folder of the test's own),
	/// the game's static fields as at start, and the device's output kept in Output.
	/// </summary>
	public abstract class World : IDisposable
	{
		static readonly Dictionary<FieldInfo, object> initial = Snapshot();
		readonly StringWriter output = new StringWriter();
		readonly string data = Path.Combine(Path.GetTempPath(), "dino-tests-" + Guid.NewGuid().ToString("N"));

		protected World()
		{
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
			System.Globalization.CultureInfo.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
			foreach (var f in initial) f.Key.SetValue(null, f.Value);
			Engine.Reset();
			Engine.Out = output;
			Host.Register();
		}

		static Dictionary<FieldInfo, object> Snapshot()
		{
			var fields = new Dictionary<FieldInfo, object>();
			foreach (var t in typeof(VariablesManager).Assembly.GetTypes())
			{
				RuntimeHelpers.RunClassConstructor(t.TypeHandle);
				foreach (var f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
					fields[f] = f.GetValue(null) is Array a ? a.Clone() : f.GetValue(null);
			}
			return fields;
		}

		public string Output => output.ToString();

		/// <summary>Starts as the player does: Splash, then on to Main.</summary>
		protected void Start() => Host.Start();

		/// <summary>Lays out a scene straight away, as when the game has just loaded it.</summary>
		protected void Load(string scene)
		{
			SceneManager.LoadScene(scene);
			Engine.Frame();
		}

		protected void Do(params string[] lines)
		{
			foreach (var l in lines) Host.Do(l);
		}

		protected static string Scene => SceneManager.GetActiveScene().name;
		protected static GameObject Find(string name) => Engine.FindActive(name);
		protected static T Get<T>(string name) where T : class => Find(name).GetComponent<T>();
		protected static string TextOf(string name) => Get<UnityEngine.UI.Text>(name).text;

		public void Dispose()
		{
			Engine.Out = Console.Out;
			if (Directory.Exists(data)) Directory.Delete(data, true);
		}
	}
}
