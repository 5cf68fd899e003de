/// <summary>
/// Byte-sized join modes, from default through create-if-missing to rejoin-only.
/// </summary>
public enum JoinMode : byte
{
    Default = 0,
    CreateIfNotExists = 1,
    JoinOrRejoin = 2,
    RejoinOnly = 3
}
