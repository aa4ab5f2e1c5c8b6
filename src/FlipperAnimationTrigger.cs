using UnityEngine;

/// <summary>
/// Empty behaviour, so attaching it changes nothing at runtime.
/// </summary>
public class FlipperAnimationTrigger : MonoBehaviour {

	//Use this for initialization
	void Start () {
		
	}

	//Update is called once per frame
	void Update () {
    }
}
