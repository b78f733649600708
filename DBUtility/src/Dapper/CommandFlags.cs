using System;

namespace Dapper
{
    /// <summary>
    /// Additional state flags that control command behaviour.
    /// </summary>
    [Flags]
    public enum CommandFlags
    {
        /// <summary>
        /// No option specified.
        /// </summary>
        None = 0,
        /// <summary>
        /// Data returned should be buffered in the client.
        /// </summary>
        Buffered = 1,
        /// <summary>
        /// Command is part of a transaction pipeline
        /// </summary>
        Pipelined = 2,
        /// <summary>
        /// Disable automatic query caching
        /// </summary>
        NoCache = 4
    }
}
