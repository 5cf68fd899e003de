using UnityEngine;

public class joinRoom : MonoBehaviour
{
    // Awake runs before any Start, so gameTimer already knows whether this is the master client
    void Awake()
    {
        //Join the room, the first to join is its master client
        PhotonNetwork.JoinRoom();
    }
}
