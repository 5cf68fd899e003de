using UnityEngine;

public class exitGame : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        //Exit button
        if (Input.GetKeyDown(KeyCode.End))
        {
            // Application.Quit is ignored in the editor and only closes a built player.
            Application.Quit();
        }
    }
}
