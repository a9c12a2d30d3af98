public enum LogLevel
{
    /// <summary>
    /// Off is 0, and each later level is one higher, up to Debug at 4.
    /// </summary>
    Off = 0,
    Fatal,
    Warn,
    Info,
    Debug,
    // Other names, as SimpleLog and VC_RoundPreview use them.
    None = Off,
    LogLevelNone = Off,
    Error = Fatal,
    Warning = Warn
}
