/// <summary>
/// Byte lobby kinds valued 0, 2 and 3, so 1 has no name.
/// </summary>
public enum LobbyType : byte
{
    Default = 0,
    SqlLobby = 2,
    AsyncRandomLobby = 3
}
