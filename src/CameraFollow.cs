using UnityEngine;

public partial class CameraFollow : MonoBehaviour {
	public float camera_lag_factor;
	public string tagName;
	GameObject[] balls;

    public CameraFollow()
    {
        // Each step covers 30% of the remaining gap: a gap of 10 becomes 7, then 4.9.
        camera_lag_factor = 0.3f;
        tagName = "Player";
    }

	// Use this for initialization
    void Start () {
		
	}

	/// <summary>
	/// Runs in FixedUpdate, so smoothing follows the physics step, not the frame rate.
	/// </summary>
	void FixedUpdate () {
        //To make sure ball exist
        balls = GameObject.FindGameObjectsWithTag(tagName);

        //init
        float average = 0;

        //Check to make sure their are balls in the scene, set positions on Camera
        if (balls.Length>0)
        {
            //Find average of all balls found
            foreach (GameObject ball in balls)
            {
                average += ball.transform.position.y;
            }
            // Mean height, e.g. balls at 2 and 6 give 4.
            average /= balls.Length;
        }
        else
        {
            // With no balls the target is the current height, so the camera holds still.
            average = transform.position.y;
        }
        
        //Edit position baed on Average
        float lerpPosition = Mathf.Lerp(transform.position.y, average, camera_lag_factor);

        //Set transform position
        transform.position = new Vector3(transform.position.x, lerpPosition, transform.position.z);
    }
}
