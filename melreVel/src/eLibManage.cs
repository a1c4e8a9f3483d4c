/*
 * Declares three enums for log levels, global event states and message codes, where the extra
 * member names only alias existing values.
 */
namespace melreVel
{
    /// <summary>
    /// None is -1, below Halt, and higher values mean more detail.
    /// </summary>
    public enum LogLevel
    {
        None = -1,
        Halt = 0,
        Error = 1,
        Warning = 2,
        Information = 3,
        Debug = 4,
        LogLevel_Critical = Halt,
        LogLevel_Error = Error,
        LogLevel_Warning = Warning,
        LogLevel_Trace = Information,
        LogLevel_Debug = Debug
    }
    public enum GlobalEvents
    {
        start,
        running,
        connect,
        fin,
        /// <summary>
        /// Both name sets below reuse start through fin in order, so each value has three names,
        /// and ToString may return any of them.
        /// </summary>
        WaitMasterLoopStart = start,
        WaitNetwork = running,
        peerconnect = connect,
        peerhealth = fin,
        コンソール起動中 = start,
        動作開始実行中 = running,
        動作実行中 = connect,
        通信接続中 = fin
    }
    public enum MsgCode
    {
        healthcheck,
        resync
    }
}
