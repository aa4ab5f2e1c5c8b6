using UnityEngine;

public partial class BallSpawner : MonoBehaviour {
	public GameObject ball;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        //Delete all balls
        if (Input.GetKeyDown("delete"))
        {
            //Find all balls
            GameObject[] balls = GameObject.FindGameObjectsWithTag("Player");

            //Destroy Balls
            if (balls.Length >0)
            {
                // Every object tagged Player is destroyed, not only the balls this spawner made.
                foreach (GameObject ball in balls)
                {
                    Destroy(ball);
                }
            }
    }

        //Create Ball
        if (Input.GetKeyDown("space"))
            CreateBall();
    }

       GameObject CreateBall()
    {
       // Spawns at the spawner's position with no rotation. Nothing here adds any launch force.
       return Instantiate(ball, transform.position, Quaternion.identity);
    }
}
