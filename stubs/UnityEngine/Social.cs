// Stand-in for the Unity engine's platform sign-in (Social), which cannot be had here:
// the player is never signed in, and a progress report is answered with failure.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms {

	public interface ILocalUser {
		bool authenticated { get; }
	}
}

namespace UnityEngine {

	public static class Social {
		class LocalUser : ILocalUser {
			public bool authenticated { get { return false; } }
		}

		public static ILocalUser localUser { get; } = new LocalUser();

		public static void ReportProgress (string achievementID, double progress, Action<bool> callback) {
			callback(false);
		}
	}
}
