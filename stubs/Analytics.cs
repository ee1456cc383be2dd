// Stand-in for Unity's Analytics service: keeps the project id and prints each event
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Cloud.Analytics
{
	public static class UnityAnalytics
	{
		public static string projectId;

		public static void StartSDK(string id) => projectId = id;

		public static void CustomEvent(string name, IDictionary<string, object> data) =>
			Console.WriteLine(name + string.Concat(data.Select(d => $" {d.Key}={d.Value}")));
	}
}
