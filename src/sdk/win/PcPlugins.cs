using System;
using System.Collections.Generic;
using System.Net.Http;

namespace com.dorlemex.chosen.sdk.win
{
    /// <summary>
    /// Sends the game's events to the collection server at Config.strCollectUrl.
    /// </summary>
    public class PcPlugins
    {
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// Posts the event without waiting for the answer; nothing is sent while the URL is empty.
        /// </summary>
        public void U3D_Event(DataCollectType type, string channelId, string account, int gameId)
        {
            if (string.IsNullOrEmpty(Config.strCollectUrl))
            {
                return;
            }
            Dictionary<string, string> fields = new Dictionary<string, string>
            {
                { "type", ((int)type).ToString() },
                { "channelId", channelId },
                { "account", account },
                { "gameId", gameId.ToString() }
            };
            client.PostAsync(Config.strCollectUrl, new FormUrlEncodedContent(fields)).ContinueWith(task =>
            {
                if (task.IsFaulted)
                {
                    LogSystem.LogError(task.Exception.ToString());
                }
            });
        }
    }
}
