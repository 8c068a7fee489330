// Stand-in for the Facebook SDK's sign-in (Facebook.Unity.FB), a sign-in service: the device's
// Facebook account accepts the sign-in the game asks for. Only the members the game calls.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void InitDelegate();
	public delegate void FacebookDelegate<T>(T result);

	public interface ILoginResult
	{
		string Error { get; }
		bool Cancelled { get; }
	}

	public static class FB
	{
		class LoginResult : ILoginResult
		{
			public string Error { get; set; }
			public bool Cancelled { get; set; }
		}

		public static bool IsInitialized { get; private set; }
		public static bool IsLoggedIn { get; private set; }

		public static void Init(InitDelegate onInitComplete = null)
		{
			IsInitialized = true;
			if (onInitComplete != null) onInitComplete();
		}

		public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
		{
			LoginResult result = IsInitialized ? new LoginResult() : new LoginResult { Error = "FB.Init() has not been called" };
			IsLoggedIn = result.Error == null;
			Engine.Log("== facebook login " + string.Join(",", new List<string>(permissions).ToArray()) + " -> " + (result.Error ?? "ok"));
			if (callback != null) callback(result);
		}
	}
}
