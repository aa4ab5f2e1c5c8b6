using UnityEngine;

/// <summary>
/// Holds no behaviour, so attaching it changes nothing at runtime.
/// </summary>
public class LightUpBumper : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
