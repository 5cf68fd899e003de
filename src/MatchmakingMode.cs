/// <summary>
/// Byte-sized matchmaking strategies numbered zero to two: fill, serial or random.
/// </summary>
public enum MatchmakingMode : byte
{
    FillRoom = 0,
    SerialMatching = 1,
    RandomMatching = 2
}
