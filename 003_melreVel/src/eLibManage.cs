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
        Debug = 4
    }
    public enum GlobalEvents
    {
        start,
        running,
        connect,
        fin
    }
}
