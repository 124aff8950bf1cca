// Stand-in for the Unity engine: only what WebServiceScriptControl calls.
using System;
using System.Collections;
using System.Threading;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		// Runs the coroutine to its end, one short frame per yield.
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext())
				Thread.Sleep(16);
		}
	}

	public class WaitForEndOfFrame
	{
	}

	public static class Debug
	{
		public static bool isDebugBuild = true;

		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}
}
