using UnityEngine;

public class turnSpectator : MonoBehaviour
{
    public Material transparent;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Finds the player by GameObject name, so player names must be unique, and Find returns null
    /// when no object matches.
    /// </summary>
    [PunRPC]

    void TurnPlayerSpectator(string playerName)
    {
        Debug.Log("Turned " + playerName + " Into a Spectator");

        //Get GameObject by Name
        GameObject curPlayer = GameObject.Find(playerName);

        //Turn off collider for specificPlayer
        curPlayer.gameObject.GetComponent<CapsuleCollider>().enabled = false;

        //Make spectator transparent
        curPlayer.gameObject.GetComponent<MeshRenderer>().material = transparent;

        //Make specific player enabled to fly
        curPlayer.gameObject.GetComponent<characterMovement>().canFly = true;

        //Prevent when people fall off the map, they cry for respawn :(
        curPlayer.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
    }
}
