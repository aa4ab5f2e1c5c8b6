using UnityEngine;

public partial class FlipperMovement : MonoBehaviour {
	public float restPosition, pressedPosition, hitStrength, flipperDamper;
	public string inputName;
	HingeJoint hinge;

    public FlipperMovement()
    {
        restPosition = 0;
        // Hinge spring targets in degrees: 0 at rest, 45 while held.
        pressedPosition = 45;
        hitStrength = 10000;
        flipperDamper = 150;
    }
	
	// Use this for initialization
	void Start () {
        //Get the hinge component
        hinge = GetComponent<HingeJoint>();

        //Set it to use the default spring (Its weird, not sure why...)
        hinge.useSpring = true;
	}
	
	// Update is called once per frame
	void Update () {
        //Create a temporary spring.
        JointSpring spring = new JointSpring();

        //Set its strength and damper.
        spring.spring = hitStrength;
        // The spring is rebuilt every frame, so edits to these fields apply live. The damper lets
        // the flipper settle at its target.
        spring.damper = flipperDamper;

        //If inputted entered, target pressed position (up), there set up translation.
        if (Input.GetAxis(inputName) ==1)
        {
            spring.targetPosition = pressedPosition;
        }

        //Else resting position(down) = 0.
        else
        {
            spring.targetPosition = restPosition;
        }
        //Assign spring to te hinge's spring, fix the bug where flippers can rotate around the back
        hinge.spring = spring;
        // Limits keep the flipper within the hinge's range so the spring cannot swing it round the
        // back.
        hinge.useLimits = true;
    }
}
