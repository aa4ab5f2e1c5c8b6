using UnityEngine;

public partial class RepelRadial : MonoBehaviour {
	public float strength;
	Animator animator;

    public RepelRadial()
    {
        strength = 15;
    }

    //Use this for initilization
    void Start()
    {
        animator = GetComponent<Animator>();
    }

    void OnCollisionEnter(Collision col)
    {
        //Ball only Check, checking and adding force to the ball on ly
        if (col.gameObject.layer == 9)
        {
            Rigidbody rb = col.gameObject.GetComponent<Rigidbody>();
            // Force grows with the distance between centres. At strength 15, a ball 0.5 units away
            // gets 7.5.
            rb.AddForce((col.gameObject.transform.position - transform.position)* strength);
            // LightOff clears this flag when the lit state exits.
            animator.SetBool("LightUp", true);
        }
    }
}
