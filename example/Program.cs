// The start: does the engine's part for the scripts in src/. It sets the table out as a scene would,
// sends Start once, then plays one frame a line of standard input (see README.md).
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Frame and the tests reach the table through these fields, and each call of SetOutTable
	/// replaces all of them.
	/// </summary>
	public static GameObject shooter, spawner, cameraObject, leftFlipper, rightFlipper, kicker, bumper;
	/// <summary>
	/// A single LightOff is reused every frame to turn the bumper light off again.
	/// </summary>
	static LightOff lightOff = new LightOff();

	public static void Main()
	{
		// SetOutTable sends Start, so the gravity line printed next shows what Start set.
		SetOutTable();
		Console.WriteLine("gravity " + Physics.gravity);
		string line;
		// ReadLine returns null at end of input, which ends the run after one output line per
		// input line.
		while ((line = Console.ReadLine()) != null)
			Console.WriteLine(Frame(line));
	}

	public static void SetOutTable()
	{
		// The ball is never added to the scene, so it serves only as the template that Instantiate
		// copies, tag and layer included.
		GameObject ball = new GameObject { tag = "Player", layer = 9 };
		ball.AddComponent<Rigidbody>();
		shooter = Add(4, 0, -8);
		shooter.AddComponent<BallShooter>().bullet = ball;
		spawner = Add(0, 10, 0);
		spawner.AddComponent<BallSpawner>().ball = ball;
		cameraObject = Add(0, 2, -10);
		cameraObject.AddComponent<CameraFollow>();
		leftFlipper = Flipper(-2, "Left");
		rightFlipper = Flipper(2, "Right");
		kicker = Add(3, 2, 0);
		kicker.AddComponent<RepelNormal>();
		bumper = Add(0, 4, 2);
		bumper.AddComponent<Animator>();
		bumper.AddComponent<RepelRadial>();
		bumper.AddComponent<LightUpBumper>();
		// Start is sent only after every object is placed, so each Start can find the others.
		Send("Start");
	}

	static GameObject Add(float x, float y, float z)
	{
		GameObject obj = new GameObject();
		obj.transform.position = new Vector3(x, y, z);
		// Send and FindGameObjectsWithTag only see objects that are in the scene.
		GameObject.scene.Add(obj);
		return obj;
	}

	static GameObject Flipper(float x, string inputName)
	{
		GameObject flipper = Add(x, -5, 0);
		flipper.AddComponent<HingeJoint>();
		flipper.AddComponent<Animator>();
		flipper.AddComponent<FlipperMovement>().inputName = inputName;
		flipper.AddComponent<FlipperController>().inputName = inputName;
		flipper.AddComponent<FlipperAnimationTrigger>();
		return flipper;
	}

	static void Send(string message)
	{
		// A snapshot is used because a message can add a ball to the scene or remove one while the
		// loop runs.
		foreach (GameObject obj in GameObject.scene.ToArray())
			obj.SendMessage(message);
	}

	// One frame: the words are keys gone down, axes held at 1, and what the newest ball touches.
	public static string Frame(string line)
	{
		// The light from the last frame is turned off here, so LightUp reads true only in the
		// output line of the frame that hit the bumper.
		Animator lights = bumper.GetComponent<Animator>();
		if (lights.GetBool("LightUp"))
			lightOff.OnStateExit(lights, new AnimatorStateInfo(), 0);
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Clearing first makes each key count only in the line that names it.
		Input.keyboard.Clear();
		foreach (string word in words)
			Input.keyboard[word] = 1;
		Send("FixedUpdate");
		// Balls are looked up after FixedUpdate so that a ball spawned this frame can be touched,
		// and the last ball in the list is the newest.
		GameObject[] balls = GameObject.FindGameObjectsWithTag("Player");
		foreach (string word in words)
		{
			GameObject touched = word == "Kicker" ? kicker : word == "Bumper" ? bumper : null;
			if (touched != null && balls.Length > 0)
				touched.SendMessage("OnCollisionEnter", new Collision { gameObject = balls[balls.Length - 1] });
		}
		Send("Update");
		// Balls are looked up again because Update can add or destroy balls.
		balls = GameObject.FindGameObjectsWithTag("Player");
		return "balls [" + string.Join(", ", balls.Select(b => b.transform.position + " force " + b.GetComponent<Rigidbody>().force))
			+ "] camera " + cameraObject.transform.position.y.ToString("0.##")
			+ Flip("left", leftFlipper) + Flip("right", rightFlipper) + " LightUp " + lights.GetBool("LightUp");
	}

	static string Flip(string side, GameObject flipper) =>
		" | " + side + " " + flipper.GetComponent<HingeJoint>().spring.targetPosition + " " + flipper.GetComponent<Animator>().GetBool("FlipActive");
}
