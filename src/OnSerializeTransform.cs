/// <summary>
/// Chooses position, rotation, scale, position with rotation, or all, numbered zero to four.
/// </summary>
public enum OnSerializeTransform
{
    OnlyPosition = 0,
    OnlyRotation = 1,
    OnlyScale = 2,
    PositionAndRotation = 3,
    All = 4,
}
