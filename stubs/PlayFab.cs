// Stand-in for the PlayFab sign-in and account service: accounts in memory, the service's checks and
// messages, answers handed over a frame later by a component that it puts into the scene.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace PlayFab
{
	public class UserAccountInfo { public string Username, Email, TitleDisplayName; }

	class PlayFabAnswers : MonoBehaviour
	{
		internal Queue<Action> queue = new();
		void Update() { for (int n = queue.Count; n > 0; n--) queue.Dequeue()(); }
	}

	public static class PlayFabClientAPI
	{
		static Dictionary<string, UserAccountInfo> accounts = new();
		static UserAccountInfo player;

		public static bool IsClientLoggedIn() => player != null;
		public static void ForgetAllCredentials() => player = null;

		public static void LoginWithCustomID(string customId, Action<UserAccountInfo, string> answer)
		{
			// An unknown id creates an account here; the real LoginWithCustomID does so only when
			// the request sets CreateAccount.
			player = accounts[customId] = accounts.GetValueOrDefault(customId) ?? new UserAccountInfo();
			Answer(null, answer);
		}

		public static void AddUsernamePassword(string username, string email, string password, Action<UserAccountInfo, string> answer)
		{
			string error = username.Length < 3 || username.Length > 20 ? "Username must be 3 to 20 characters"
				: accounts.Values.Any(a => a.Username == username) ? "Username not available"
				: !email.Contains('@') ? "Invalid email address"
				: password.Length < 6 ? "Password must be at least 6 characters" : null;
			if (error == null) { player.Username = username; player.Email = email; }
			Answer(error, answer);
		}

		public static void UpdateUserTitleDisplayName(string displayName, Action<UserAccountInfo, string> answer)
		{
			string error = displayName.Length < 3 || displayName.Length > 25 ? "Display name must be 3 to 25 characters" : null;
			if (error == null) player.TitleDisplayName = displayName;
			Answer(error, answer);
		}

		public static void SendAccountRecoveryEmail(string email, Action<UserAccountInfo, string> answer)
		{
			string error = email != null && accounts.Values.Any(a => a.Email == email) ? null : "No account with that email";
			// The mail is only a console line here; the real service sends an email.
			if (error == null) Console.WriteLine("mail to " + email + ": a link to reset the password");
			Answer(error, answer);
		}

		static void Answer(string error, Action<UserAccountInfo, string> answer)
		{
			var info = player;
			var answers = GameObject.Find("PlayFabAnswers")?.GetComponent<PlayFabAnswers>() ?? new GameObject("PlayFabAnswers").AddComponent<PlayFabAnswers>();
			answers.queue.Enqueue(() => answer(info, error));
		}
	}
}
