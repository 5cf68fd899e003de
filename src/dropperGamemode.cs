using UnityEngine;

/// <summary>
/// Update has an empty body, so this component has no per-frame effect.
/// </summary>
public class dropperGamemode : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        
    }
}
