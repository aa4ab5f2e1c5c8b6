using UnityEngine;

public partial class RepelNormal : MonoBehaviour {
	public float strength;

    public RepelNormal()
    {
        strength = 15;
    }

	//Use this for initilization
	void Start () {
    }
	
    void OnCollisionEnter(Collision col)
    {
        //Ball only Check, checking and adding force to the ball on ly
        if (col.gameObject.layer == 9)
        {
            // Only objects on layer 9 are pushed, and each of them must carry a Rigidbody.
            Rigidbody rb = col.gameObject.GetComponent<Rigidbody>();
            // The push follows this object's forward axis, not the contact normal.
            rb.AddForce(transform.forward * strength);
        }
    }
}
