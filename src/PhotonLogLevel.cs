/// <summary>
/// Three log levels numbered upward from errors only to full.
/// </summary>
public enum PhotonLogLevel
{
    ErrorsOnly = 0,
    Informational = 1,
    Full = 2,
}
