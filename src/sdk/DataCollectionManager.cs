/*
 * Keeps a start time for each active DataCollectType, together with the session's server, account
 * and role. StartCollect marks a phase as active, RemoveType cancels it, and SubmitCollect turns
 * the elapsed time into the matching SnailPluginsUtils report. DataCollectionInit must come first
 * so that reports carry the session's values and GAME_END has its total time.
 */
using System;
using System.Collections.Generic;

namespace com.dorlemex.chosen.sdk
{
    /// <summary>
    /// Times the phases of the game and reports each one through the device reports of
    /// SnailPluginsUtils, in whole seconds since the phase started.
    /// </summary>
    public class DataCollectionManager
    {
        /// <summary>
        /// A single shared instance whose state lives for the whole process.
        /// </summary>
        public static readonly DataCollectionManager Instance = new DataCollectionManager();

        private readonly Dictionary<DataCollectType, DateTime> startTimes = new Dictionary<DataCollectType, DateTime>();
        private DateTime initTime;
        private int serverId;
        private string serverIp;
        private string account;
        private string roleName;

        public void DataCollectionInit(int serverId, string serverIp, string account, string roleName, string adId)
        {
            this.serverId = serverId;
            this.serverIp = serverIp;
            this.account = account;
            this.roleName = roleName;
            // Only the session values and the game-end reference time are set here; phases already
            // started keep their start times.
            initTime = DateTime.UtcNow;
        }

        public void StartCollect(DataCollectType type)
        {
            startTimes[type] = DateTime.UtcNow;
        }

        public void RemoveType(DataCollectType type)
        {
            startTimes.Remove(type);
        }

        /// <summary>
        /// Reports an active type; a type that is not active reports nothing.
        /// </summary>
        public void SubmitCollect(DataCollectType type, bool value)
        {
            DateTime startTime;
            // Submitting does not remove the start time, so a phase can be reported again later,
            // measured from the same start.
            if (!startTimes.TryGetValue(type, out startTime))
            {
                return;
            }
            // Truncated to whole seconds: a phase started 1.9 seconds ago reports 1, and one
            // started under a second ago reports 0.
            int seconds = SecondsSince(startTime);
            SnailPluginsUtils utils = SnailPluginsUtils.getInstance;
            // REGISTER has no case here, so it reports nothing even when active.
            switch (type)
            {
                case DataCollectType.LOGIN:
                    utils.U3DCollectLogin(account, roleName, serverId, serverIp, seconds, value);
                    break;
                case DataCollectType.CREATE_ROLE:
                    utils.U3DCollectCreateRole(roleName, seconds, value);
                    break;
                case DataCollectType.RESOURCE_LOAD:
                    utils.U3DCollectLoadResource(value, seconds);
                    break;
                case DataCollectType.DIS_CONNECT:
                    utils.U3DCollectOffLine(seconds);
                    break;
                case DataCollectType.GAME_END:
                    // Reports the game-end phase's seconds and the seconds since
                    // DataCollectionInit, for example 1 and 1 when both started about 1.1 seconds
                    // earlier.
                    utils.U3DLoginOut(seconds, SecondsSince(initTime));
                    break;
            }
        }

        private static int SecondsSince(DateTime time)
        {
            return (int)(DateTime.UtcNow - time).TotalSeconds;
        }
    }
}
