/*
 * These tests build the table through Program, drive it with Frame or Main, and then read forces,
 * positions, hinge springs and animator flags back. Because the scene and gravity are static, the
 * constructor empties them before each test. Frame clears the keyboard on its own, and one test
 * sets the keyboard by hand.
 */
using UnityEngine;
using Xunit;

// One class: the scene, the keyboard and gravity are shared static state.
public class TableTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so this runs before every one of them.
	/// </summary>
	public TableTests()
	{
		GameObject.scene.Clear();
		Physics.gravity = new Vector3();
	}

	static GameObject[] Balls() => GameObject.FindGameObjectsWithTag("Player");
	static Vector3 Force(GameObject obj) => obj.GetComponent<Rigidbody>().force;
	static Animator Lights() => Program.bumper.GetComponent<Animator>();

	[Fact]
	public void SpaceShootsABallAndStartSetsGravity()
	{
		// With one input line, Main plays a single frame and then stops at end of input.
		Console.SetIn(new StringReader("space\n"));
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Program.Main();
		string[] lines = output.ToString().Split('\n');
		Assert.Equal("gravity (0, -9.8, 0)", lines[0]);
		// The trailing ", " requires a second ball after the shot one, which carries force (0, 0,
		// -100).
		Assert.StartsWith("balls [" + Program.shooter.transform.position + " force (0, 0, -100), ", lines[1]);
	}

	[Fact]
	public void SpaceSpawnsABallWithNoForce()
	{
		Program.SetOutTable();
		Program.Frame("space");
		Assert.Contains(Balls(), ball => ball.transform.position.Equals(Program.spawner.transform.position) && Force(ball).Equals(new Vector3()));
	}

	[Fact]
	public void DeleteRemovesEveryBall()
	{
		Program.SetOutTable();
		Program.Frame("space");
		Program.Frame("delete");
		Assert.Empty(Balls());
	}

	[Fact]
	public void CameraMovesThirtyPercentToTheBallsMeanHeight()
	{
		Program.SetOutTable();
		Program.Frame("space");
		float height = Program.cameraObject.transform.position.y;
		// The mean is taken before the empty frame moves the camera. For example, height 2 and
		// mean 5 give an expected 2 + 3 × 0.3 = 2.9, checked to four decimals.
		float mean = Balls().Average(ball => ball.transform.position.y);
		Program.Frame("");
		Assert.Equal(height + (mean - height) * 0.3f, Program.cameraObject.transform.position.y, 4);
	}

	[Fact]
	public void WithNoBallsCameraHoldsStillAndDeleteDoesNothing()
	{
		Program.SetOutTable();
		int count = GameObject.scene.Count;
		float height = Program.cameraObject.transform.position.y;
		Program.Frame("delete");
		Assert.Equal(height, Program.cameraObject.transform.position.y);
		Assert.Equal(count, GameObject.scene.Count);
	}

	[Fact]
	public void HeldAxisFlipsTheFlipperAndReleaseRestsIt()
	{
		Program.SetOutTable();
		Program.Frame("Left");
		HingeJoint hinge = Program.leftFlipper.GetComponent<HingeJoint>();
		Animator animator = Program.leftFlipper.GetComponent<Animator>();
		Assert.Equal(new JointSpring { spring = 10000, damper = 150, targetPosition = 45 }, hinge.spring);
		Assert.True(hinge.useSpring && hinge.useLimits && animator.GetBool("FlipActive"));
		// The axis is set directly and only the flipper gets Update, because Frame would clear the
		// keyboard. A value of 0.5 must count as released.
		Input.keyboard["Left"] = 0.5f;
		Program.leftFlipper.SendMessage("Update");
		Assert.Equal(0, hinge.spring.targetPosition);
		Assert.False(animator.GetBool("FlipActive"));
	}

	[Fact]
	public void KickerPushesTheNewestBallAlongItsForwardAxis()
	{
		Program.SetOutTable();
		Program.Frame("space");
		Program.Frame("Kicker");
		// forward is (0, 0, 1), so the expected force is (0, 0, 15).
		Assert.Equal(Program.kicker.transform.forward * 15, Force(Balls().Last()));
	}

	[Fact]
	public void BumperPushesAndLightsUpUntilTheNextFrame()
	{
		Program.SetOutTable();
		Program.Frame("space");
		GameObject ball = Balls().Last();
		Program.Frame("Bumper");
		// The push runs along the offset from bumper to ball, times 15. For example, a ball at (0,
		// 10, 0) against the bumper at (0, 4, 2) gives (0, 90, -30).
		Assert.Equal((ball.transform.position - Program.bumper.transform.position) * 15, Force(ball));
		Assert.True(Lights().GetBool("LightUp"));
		// The next Frame runs LightOff before anything else.
		Program.Frame("");
		Assert.False(Lights().GetBool("LightUp"));
	}

	[Fact]
	public void RepelScriptsLeaveObjectsOffLayerNine()
	{
		Program.SetOutTable();
		// This object has layer 0 and is not in the scene, so neither repel script should push it
		// or light the bumper.
		GameObject other = new GameObject();
		other.AddComponent<Rigidbody>();
		Program.kicker.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
		Program.bumper.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
		Assert.Equal(new Vector3(), Force(other));
		Assert.False(Lights().GetBool("LightUp"));
	}
}
