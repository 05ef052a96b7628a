using System.ComponentModel;

namespace SolvaRel.LoggingUtility.Enums;

/// <summary>
/// Logging activity type enum
/// </summary>
public enum LoggingType
{
    /// <summary>
    /// Empty type used as a placeholder
    /// </summary>
    [Description("EMPTY")]
    Empty,

    /// <summary>
    /// Debug type used for debugging
    /// </summary>
    [Description("DEBUG")]
    Debug,

    /// <summary>
    /// Error type used for logging errors
    /// </summary>
    [Description("ERROR")]
    Error,

    /// <summary>
    /// Soft error type used for logging non-critical soft errors
    /// </summary>
    [Description("SOFT ERROR")]
    SoftError,

    /// <summary>
    /// Hard error type used for logging critical hard errors
    /// </summary>
    [Description("HARD ERROR")]
    HardError
}
