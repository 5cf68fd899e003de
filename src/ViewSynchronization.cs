/// <summary>
/// Four synchronization options: Off at zero, reliable delta-compressed, and two unreliable
/// variants.
/// </summary>
public enum ViewSynchronization
{
    Off = 0,
    ReliableDeltaCompressed = 1,
    Unreliable = 2,
    UnreliableOnChange = 3,
}
