/*
 * Spawns a bullet at this object's position on each space press and pushes it toward negative z.
 */
using UnityEngine;

public partial class BallShooter : MonoBehaviour {
	public GameObject bullet;
	public float force;

	// Use this for initialization
	void Start () {
        Physics.gravity = new Vector3(0, -9.8f, 0);
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown("space"))
        {
            GameObject new_Bullet = Instantiate(bullet, transform.position, Quaternion.identity);
            // The prefab needs a Rigidbody; with the default force of 100 the push is (0, 0,
            // -100).
            new_Bullet.GetComponent<Rigidbody>().AddForce(new Vector3(0,0,-1) * force);
        }

     }
    public BallShooter ()
    {
        force = 100;
    }
}
