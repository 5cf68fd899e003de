/// <summary>
/// Contract for a component whose state passes through a PhotonStream with message info.
/// </summary>
public interface IPunObservable
{
    void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info);
}
