// Stand-in for the AndroidNativeFunctions plug-in and its DialogInterface: alerts and progress dialogs are printed and kept,
// the host answers an alert's buttons; also the Java bridge used by sharing (records the intent, prints what is shared)
// and ScreenCapture (writes a blank placeholder image).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>The dialog whose button was pressed, handed to the alert's action.</summary>
public class DialogInterface
{
	public readonly string button;
	public DialogInterface(string button) { this.button = button; }
}

public static class AndroidNativeFunctions
{
	public class Alert
	{
		public string message, title, positive, negative, neutral;
		public Action<DialogInterface> action;
	}

	/// <summary>Alerts on screen, the newest last.</summary>
	public static readonly List<Alert> Alerts = new List<Alert>();
	public static string ProgressDialog { get; private set; }

	/// <summary>The action runs when the positive button is pressed; every button closes the alert.</summary>
	public static void ShowAlert(string message, string title, string positiveButton, string negativeButton, string neutralButton, Action<DialogInterface> action)
	{
		Alerts.Add(new Alert { message = message, title = title, positive = positiveButton, negative = negativeButton, neutral = neutralButton, action = action });
		string buttons = string.Join("] [", new[] { positiveButton, negativeButton, neutralButton }.Where(b => b != null));
		Services.Show("[alert] " + title + ": " + message + (buttons.Length > 0 ? " [" + buttons + "]" : ""));
	}

	/// <summary>The host presses a button of the alert on top: positive, negative or neutral.</summary>
	public static bool Answer(string button)
	{
		if (Alerts.Count == 0) return false;
		var a = Alerts[Alerts.Count - 1];
		Alerts.RemoveAt(Alerts.Count - 1);
		Engine.Print("[alert] " + button + " pressed");
		if (button == "positive") a.action?.Invoke(new DialogInterface(button));
		return true;
	}

	public static void ShowProgressDialog(string message) => ShowProgressDialog(message, "");
	public static void ShowProgressDialog(string message, string title)
	{
		ProgressDialog = message;
		Services.Show("[progress] " + (title.Length > 0 ? title + ": " : "") + message);
	}

	public static void HideProgressDialog()
	{
		if (ProgressDialog != null) Engine.Print("[progress] closed");
		ProgressDialog = null;
	}

	public static bool isConnectInternet() => Services.Online;

	public static void OpenGooglePlay(string packageName) => Services.Show("[device] store page opened: " + packageName);

	public static void SendEmail(string text, string subject, string email) => Services.Show("[device] email to " + email + ": " + subject + " - " + text);

	internal static void Reset() { Alerts.Clear(); ProgressDialog = null; }
}

namespace UnityEngine
{
	/// <summary>A Java object of the bridge: its class, and what was set on it.</summary>
	public class AndroidJavaObject
	{
		internal readonly string className;
		internal readonly Dictionary<string, object> extras = new Dictionary<string, object>();
		internal string action, type, value, title;
		internal AndroidJavaObject inner;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			if (args.Length > 0) value = args[0]?.ToString();
		}

		public T Call<T>(string methodName, params object[] args)
		{
			switch (methodName)
			{
				case "setAction": action = (string)args[0]; break;
				case "putExtra": extras[(string)args[0]] = args[1]; break;
				case "setType": type = (string)args[0]; break;
			}
			return (T)(object)this;
		}

		public void Call(string methodName, params object[] args)
		{
			if (methodName != "startActivity" || !(args[0] is AndroidJavaObject chooser)) return;
			var intent = chooser.inner ?? chooser;
			intent.extras.TryGetValue("android.intent.extra.TEXT", out var text);
			intent.extras.TryGetValue("android.intent.extra.STREAM", out var stream);
			Services.Show("[share] " + chooser.title + ": " + text + " (" + intent.type + " " + (stream as AndroidJavaObject)?.value + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		static readonly Dictionary<string, string> constants = new Dictionary<string, string>
		{
			["ACTION_SEND"] = "android.intent.action.SEND",
			["EXTRA_STREAM"] = "android.intent.extra.STREAM",
			["EXTRA_TEXT"] = "android.intent.extra.TEXT",
		};

		public AndroidJavaClass(string className) : base(className) { }

		public T GetStatic<T>(string fieldName)
		{
			if (typeof(T) == typeof(string)) return (T)(object)constants[fieldName];
			return (T)(object)new AndroidJavaObject(fieldName);
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			if (methodName == "createChooser")
				return (T)(object)new AndroidJavaObject("android.content.Intent") { inner = (AndroidJavaObject)args[0], title = args[1]?.ToString() };
			return (T)(object)new AndroidJavaObject(className, args);
		}
	}

	public static class ScreenCapture
	{
		/// <summary>A blank 1x1 PNG, written under persistentDataPath.</summary>
		public static void CaptureScreenshot(string filename, int superSize)
		{
			byte[] png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/5+hHgAHggJ/PchI7wAAAABJRU5ErkJggg==");
			File.WriteAllBytes(Path.Combine(Application.persistentDataPath, filename), png);
		}
	}
}
