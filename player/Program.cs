using System;

namespace Player
{
	/// <summary>The start: loads the preferences, lays out Splash and acts on the input lines until they end or the game quits.</summary>
	public static class Program
	{
		public static void Main()
		{
			Host.Start();
			string line;
			while (!Host.Quit && (line = Console.ReadLine()) != null)
				Host.Do(line);
			Host.Stop();
		}
	}
}
