// Stand-in for the C# messenger: its table of listeners, and Cleanup, which empties it.
using System;
using System.Collections.Generic;

public static class Messenger {
	public static Dictionary<string, Delegate> eventTable = new Dictionary<string, Delegate>();

	public static void Cleanup() => eventTable.Clear();
}
