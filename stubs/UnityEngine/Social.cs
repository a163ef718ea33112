// Stand-in for the Unity engine's Social API (UnityEngine) as Play Games serves it: until
// PlayGamesPlatform.Activate there is no platform and sign-in fails; after it the local user signs
// in, and the best score per leaderboard is kept on this machine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class LocalUser
    {
        public bool authenticated { get; internal set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = Social.platformActive;
            callback(authenticated);
        }
    }

    public static class Social
    {
        internal static bool platformActive;
        static readonly Dictionary<string, long> bestScores = new Dictionary<string, long>();

        public static LocalUser localUser { get; private set; } = new LocalUser();

        internal static void Reset()
        {
            platformActive = false;
            bestScores.Clear();
            localUser = new LocalUser();
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (localUser.authenticated && (!bestScores.TryGetValue(board, out long best) || score > best))
                bestScores[board] = score;
            callback(localUser.authenticated);
        }

        public static void ShowLeaderboardUI()
        {
            foreach (KeyValuePair<string, long> entry in bestScores)
                Console.WriteLine("leaderboard: " + entry.Key + " " + entry.Value);
        }
    }
}
