// Stand-in for PlayMaker: global variables kept by name, events printed.
using System;
using System.Collections.Generic;

namespace HutongGames.PlayMaker
{
	public class FsmInt
	{
		public int Value;
	}

	public class FsmFloat
	{
		public float Value;
	}

	public class FsmVariables
	{
		public static FsmVariables GlobalVariables = new FsmVariables();
		Dictionary<string, FsmInt> ints = new Dictionary<string, FsmInt>();
		Dictionary<string, FsmFloat> floats = new Dictionary<string, FsmFloat>();

		public FsmInt GetFsmInt(string name)
		{
			ints.TryAdd(name, new FsmInt());
			return ints[name];
		}

		public FsmFloat GetFsmFloat(string name)
		{
			floats.TryAdd(name, new FsmFloat());
			return floats[name];
		}
	}
}

public class PlayMakerFSM
{
	/// <summary>
	/// Only prints the name here; PlayMaker itself sends the event to all FSMs.
	/// </summary>
	public static void BroadcastEvent(string name)
	{
		Console.WriteLine("EVENT: " + name);
	}
}
