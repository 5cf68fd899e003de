/// <summary>
/// Two encryption modes with values 0 and 10, plus byte keys for the mode and two secrets.
/// </summary>
public enum EncryptionMode
{
    PayloadEncryption = 0,
    DatagramEncryption = 10
}

public static class EncryptionDataParameters
{
    /// <summary>https://doc.photonengine.com/en-us/onpremise/current/security/encryption</summary>
    /// <remarks>This value's type is <see cref="EncryptionMode"/>.</remarks>
    ///<remarks>https://doc.photonengine.com/en-us/onpremise/current/security/encryption-v15</remarks>
    public const byte Mode = 0;
    /// <summary>
    /// Secret1 and Secret2 take keys 1 and 2, following Mode at 0.
    /// </summary>
    public const byte Secret1 = 1;
    public const byte Secret2 = 2;
}
