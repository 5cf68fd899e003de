/// <summary>
/// Status values for a client's connection to the Photon server and other connection-specific methods.
/// </summary>
public enum ConnectionState
{
    /// <summary>Initialized but not yet Connecting.</summary>           
    Disconnected,

    /// <summary>Trying to connect so some server. Could be Name- or Master Server.</summary>           
    Connecting, 

    /// <summary>Connected to a server.</summary>
    Connected,

    /// <summary>Trying to disconnect.</summary>           
    Disconnecting,

    /// <summary>Internally used state while connecting.</summary>           
    InitializingApplication
}
