// Stand-in for the Facebook SDK: it logs in at once and writes each post.
using System;
using UnityEngine;

namespace Facebook;

public enum HttpMethod { POST }

public class FBResult { public string Error; }

public static class FB
{
	public static bool IsLoggedIn;

	public static void LogInWithPublishPermissions(string scope, Action<FBResult> callback)
	{
		IsLoggedIn = true;
		callback(new FBResult());
	}

	public static void API(string query, HttpMethod method, Action<FBResult> callback, WWWForm form)
	{
		Console.WriteLine($"{method} {query} {string.Join(" ", form)}");
		callback(new FBResult());
	}
}
