using UnityEngine;

/// <summary>
/// The master client counts down once a second and sends the value to the others, and every client
/// displays its own timeRemaining.
/// </summary>
public class gameTimer : MonoBehaviour
{
    public bool startedOnMaster = false;
    public GameObject timerText;

    //How much time is left right now
    int timeRemaining = 0;

    public bool isMaster = false;

    //Master client control the timer - clients learn from him
    public int curMasterTime;
    // Start is called before the first frame update
    void Start()
    {
        //Setup gametimer
        timerText = GameObject.Find("TimerText");

        //Start Game if Master only
        if (PhotonNetwork.isMasterClient == true)
        {
            //Don't start on master more than once
            if (startedOnMaster == false)
            {
                // The first Countdown call runs with no delay, so the first value shown is 29, not
                // 30.
                timeRemaining = 30;

                //Flip switch
                startedOnMaster = true;
                Debug.Log(this.gameObject.name + " is the controlled and mastered client (Unless client debugging is enabled)");
                isMaster = true;
                InvokeRepeating("Countdown", 0f, 1f);
            }
        }

        
        
    }

    // Update is called once per frame
    void Update()
    {
        //Update time text
        timerText.GetComponent<UnityEngine.UI.Text>().text = timeRemaining.ToString();
    }

    [PunRPC]
    void UpdateTime(int curTime)
    {
        //If this is a non-master client, do sync correction 
        if (PhotonNetwork.isMasterClient == false)
        {
            // The master ignores this RPC so that its own count stays the source of the time.
            timeRemaining = curTime;
        }
    }

    void Countdown()
    {
        //Get rid of second
        timeRemaining--;

        curMasterTime = timeRemaining;
        // PhotonTargets.Others excludes the sender, and the call needs a PhotonView on this same
        // GameObject.
        GetComponent<PhotonView>().RPC("UpdateTime", PhotonTargets.Others, curMasterTime);

        //Stop once the time has run out
        if (timeRemaining <= 0)
            CancelInvoke("Countdown");
    }

}
