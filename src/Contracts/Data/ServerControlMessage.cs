/*
 * Binary-serializable server control messages: a base class carrying the action, and an auto-tune
 * variant that adds tuning options.
 */
using System;
using System.Reflection;

namespace Contracts.Data
{
    [Obfuscation(Exclude = true)]
    [Serializable]
    public class ServerControlMessage
    {
        public ServerControlAction ServerAction { get; set; }

        public ServerControlMessage()
        {
        }

        public ServerControlMessage(ServerControlAction action)
        {
            ServerAction = action;
        }
    }

    [Obfuscation(Exclude = true)]
    [Serializable]
    public class ServerControlAutoTuneMessage : ServerControlMessage
    {
        public bool ClearQueryCache { get; set; }

        public DBTuneMethod TuneMethod { get; set; }

        /// <summary>
        /// Leaves ServerAction at the enum's default value; only the two-argument constructor sets
        /// AutoTune.
        /// </summary>
        public ServerControlAutoTuneMessage()
        {
        }

        public ServerControlAutoTuneMessage(DBTuneMethod tune_method, bool clear_query_cache)
            : base(ServerControlAction.AutoTune)
        {
            ClearQueryCache = clear_query_cache;
            TuneMethod = tune_method;
        }
    }
}
