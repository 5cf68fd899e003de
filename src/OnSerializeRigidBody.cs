/// <summary>
/// Chooses velocity, angular velocity, or all of them, numbered zero to two.
/// </summary>
public enum OnSerializeRigidBody
{
    OnlyVelocity = 0,
    OnlyAngularVelocity = 1,
    All = 2,
}
