// Stand-in for the console network's NEX plugin and the game's ranking server behind it (a game's
// server: not rebuilt): WiiUNexPlugin with its structures, the login component WUNC_Core and the
// ranking component WUNA_Ranking. The "server" keeps accounts, common data (the nickname) and
// uploaded scores in a file beside the save file (CUBE_NEX, or <save>.nex.dat), so a later run sees
// them. CUBE_NEX_ERROR=<code> makes every request answer with that network error code (and the
// connection lost); CUBE_NEX_ERROR=<code>@<seconds> does so from that game time on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public static class WiiUNexPlugin
    {
        public struct WUNP_RANKINGCOMMON { public byte[] data; }
        public struct WUNP_RANKINGSCORE { public uint category, score, param; public byte orderBy, updateMode; }
        public struct WUNP_RANKINGORDER { public uint category; public byte timeScope; }
        public struct WUNP_RANKINGDATA { public uint order, principalId, category, score, param; public WUNP_RANKINGCOMMON commonData; }
        public struct WUNP_RANKINGRESULT { public uint rankDataCount; public WUNP_RANKINGDATA[] rankData; }

        /// <summary>The server's answer to a ranking with no scores: "not found".</summary>
        internal const uint NotFound = 1061105;
        /// <summary>A ranking answers at most this many rows.</summary>
        const int Rows = 100;
        internal static bool initialized, logined;
        internal static uint pid;
        static string path = Environment.GetEnvironmentVariable("CUBE_NEX") ?? Path.ChangeExtension(PlayerPrefs.path, ".nex.dat");

        public static bool IsInitializedNex() { return initialized; }
        public static bool IsNGSLogined() { return logined; }
        /// <summary>Keeps the connection alive; false once it is lost.</summary>
        public static bool UpdateNexPlugin()
        {
            if (Error() != 0) logined = false;
            Debug.Log("nex: keep alive " + (logined ? "ok" : "lost"));
            return logined;
        }

        /// <summary>The network error code the server answers with now (CUBE_NEX_ERROR), or 0.</summary>
        internal static uint Error()
        {
            string[] e = (Environment.GetEnvironmentVariable("CUBE_NEX_ERROR") ?? string.Empty).Split('@');
            if (e[0] == string.Empty || e.Length > 1 && Time.time < float.Parse(e[1], CultureInfo.InvariantCulture)) return 0;
            return uint.Parse(e[0]);
        }

        /// <summary>The server's records, a line each: account/common/score and their fields.</summary>
        static List<string[]> Lines()
        {
            if (!File.Exists(path)) return new List<string[]>();
            return File.ReadAllLines(path).Select(l => l.Split('\t').Select(Uri.UnescapeDataString).ToArray()).ToList();
        }
        internal static void Append(params object[] fields)
        {
            File.AppendAllText(path, string.Join("\t", fields.Select(f => Uri.EscapeDataString(f.ToString()))) + "\n");
        }

        /// <summary>The account's principal id; a new account gets the next one.</summary>
        internal static uint Account(string name)
        {
            List<string[]> accounts = Lines().Where(l => l[0] == "account").ToList();
            string[] a = accounts.FirstOrDefault(l => l[2] == name);
            if (a != null) return uint.Parse(a[1]);
            uint id = 1000 + (uint)accounts.Count;
            Append("account", id, name);
            return id;
        }

        /// <summary>The category's best score of each player (lower first for orderBy 0) in the time scope: the
        /// calendar month for the daily scope (the server's period), every upload for all time.</summary>
        internal static WUNP_RANKINGRESULT Ranking(WUNP_RANKINGORDER order)
        {
            List<string[]> lines = Lines();
            string month = DateTime.UtcNow.ToString("yyyy-MM");
            WUNP_RANKINGDATA[] rows = lines.Where(l => l[0] == "score" && l[2] == order.category.ToString()
                    && (order.timeScope == (byte)WUNA_Ranking.TIME_SCOPE.TIME_ALLTIME || l[6] == month))
                .OrderBy(l => l[5] == "0" ? long.Parse(l[3]) : -long.Parse(l[3]))
                .GroupBy(l => l[1]).Select(g => g.First()).Take(Rows)
                .Select((l, i) => new WUNP_RANKINGDATA {
                    order = (uint)i + 1, principalId = uint.Parse(l[1]), category = order.category,
                    score = uint.Parse(l[3]), param = uint.Parse(l[4]),
                    commonData = new WUNP_RANKINGCOMMON { data = Convert.FromBase64String(lines.LastOrDefault(c => c[0] == "common" && c[1] == l[1])?[2] ?? string.Empty) },
                }).ToArray();
            return new WUNP_RANKINGRESULT { rankDataCount = (uint)rows.Length, rankData = rows };
        }

        internal static IEnumerator Later(Action answer)
        {
            yield return null;
            answer();
        }
    }

    /// <summary>The plugin's core component: login to the network's game server.</summary>
    public class WUNC_Core : MonoBehaviour
    {
        public class LOGIN_ARG
        {
            public int async_num;
            /// <summary>(ret, async_num, principal id, network error code, return code, async id)</summary>
            public Action<bool, int, uint, uint, int, uint> callback;
        }

        public static uint GetPid() { return WiiUNexPlugin.pid; }
        public void NexEnd() { WiiUNexPlugin.initialized = WiiUNexPlugin.logined = false; }
        public void Login(LOGIN_ARG arg)
        {
            uint err = WiiUNexPlugin.Error();
            WiiUNexPlugin.initialized = true;
            WiiUNexPlugin.logined = err == 0;
            if (err == 0) WiiUNexPlugin.pid = WiiUNexPlugin.Account(WiiUCore.accountName);
            arg.callback(err == 0, arg.async_num, err == 0 ? WiiUNexPlugin.pid : 0, err, err == 0 ? 0 : -1, 0);
        }
        /// <summary>Answers on the next frame.</summary>
        public void LoginAsync(LOGIN_ARG arg) { StartCoroutine(WiiUNexPlugin.Later(() => Login(arg))); }
    }

    /// <summary>The plugin's ranking component: its inspector settings and the messages that upload and get rankings.</summary>
    public class WUNA_Ranking : MonoBehaviour
    {
        public enum TIME_SCOPE { TIME_DAILY = 1, TIME_ALLTIME = 2 }
        public enum RANKING_MODE { MODE_RANGE, MODE_NEAR, MODE_USER }

        public class UPLOADCOMMON_ARG
        {
            public WiiUNexPlugin.WUNP_RANKINGCOMMON param;
            public bool uniqueIdUseCurrentLogin;
            public ulong uniqueId;
            /// <summary>(ret, network error code, return code)</summary>
            public Action<bool, uint, int> callback;
        }
        public class UPLOADRANK_ARG
        {
            public WiiUNexPlugin.WUNP_RANKINGSCORE param;
            public bool uniqueIdUseCurrentLogin;
            public ulong uniqueId;
            public Action<bool, uint, int> callback;
        }
        public class GETRANK_ARG
        {
            public WiiUNexPlugin.WUNP_RANKINGORDER param;
            public bool uniqueIdUseCurrentLogin, principalIdUseCurrentLogin;
            public ulong uniqueId;
            public uint principalId;
            /// <summary>(ret, result, network error code, return code)</summary>
            public Action<bool, WiiUNexPlugin.WUNP_RANKINGRESULT, uint, int> callback;
        }

        /// <summary>Inspector settings; the Get*Param methods store them into the structures.</summary>
        public string m_CommonText = string.Empty, m_UpCategory = "0", m_GetCategory = "0";
        public TIME_SCOPE m_GetTimescope = TIME_SCOPE.TIME_ALLTIME;
        public RANKING_MODE m_GetMode = RANKING_MODE.MODE_RANGE;
        public uint m_GetPID;

        public void GetCommonParam(ref WiiUNexPlugin.WUNP_RANKINGCOMMON p) { p.data = Encoding.Unicode.GetBytes(m_CommonText); }
        public void GetScoreParam(ref WiiUNexPlugin.WUNP_RANKINGSCORE p) { p.category = uint.Parse(m_UpCategory); }
        public void GetOrderParam(ref WiiUNexPlugin.WUNP_RANKINGORDER p) { p.category = uint.Parse(m_GetCategory); p.timeScope = (byte)m_GetTimescope; }
        public uint GetInspectorPID() { return m_GetPID; }

        void UploadCommon(UPLOADCOMMON_ARG arg)
        {
            uint err = WiiUNexPlugin.Error();
            if (err == 0) WiiUNexPlugin.Append("common", WiiUNexPlugin.pid, Convert.ToBase64String(arg.param.data));
            arg.callback(err == 0, err, err == 0 ? 0 : -1);
        }
        void Upload(UPLOADRANK_ARG arg)
        {
            uint err = WiiUNexPlugin.Error();
            WiiUNexPlugin.WUNP_RANKINGSCORE p = arg.param;
            if (err == 0) WiiUNexPlugin.Append("score", WiiUNexPlugin.pid, p.category, p.score, p.param, p.orderBy, DateTime.UtcNow.ToString("yyyy-MM"));
            arg.callback(err == 0, err, err == 0 ? 0 : -1);
        }
        void GetRank(GETRANK_ARG arg)
        {
            uint err = WiiUNexPlugin.Error();
            var r = err == 0 ? WiiUNexPlugin.Ranking(arg.param) : new WiiUNexPlugin.WUNP_RANKINGRESULT { rankData = new WiiUNexPlugin.WUNP_RANKINGDATA[0] };
            if (err == 0 && r.rankDataCount == 0) err = WiiUNexPlugin.NotFound;
            arg.callback(err == 0, r, err, err == 0 ? 0 : -1);
        }
        IEnumerator UploadCommonAsync(UPLOADCOMMON_ARG arg) { yield return null; UploadCommon(arg); }
        IEnumerator UploadAsync(UPLOADRANK_ARG arg) { yield return null; Upload(arg); }
        IEnumerator GetRankAsync(GETRANK_ARG arg) { yield return null; GetRank(arg); }
    }
}
