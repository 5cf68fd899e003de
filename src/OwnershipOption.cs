/// <summary>
/// The explicit values 0 to 2 match the order of the members.
/// </summary>
public enum OwnershipOption
{
    /// <summary>
    /// Ownership is fixed.
    /// </summary>
    Fixed = 0,

    /// <summary>
    /// Ownership can be taken away from the current owner.
    /// </summary>
    Takeover = 1,

    /// <summary>
    /// Ownership can be requested.
    /// </summary>
    Request = 2,
}
