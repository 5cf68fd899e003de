/// <summary>
/// Defines all known Photon Servers, whose functions are are partly integrated into PhotonNetwork connection handling.
/// </summary>
public enum ServerConnection
{
    /// <summary>Scans all Game Rooms for new players, collects info about game states and takes care of matchmaking. Sends you to a Game Server.</summary>
    MasterServer,

    /// <summary>Processes the actions of players in Game Rooms. You are on this server while you play.</summary>
    GameServer,

    /// <summary>Route players to the Master Servers of specific regions.</summary>
    NameServer
}
