/*
 * Each test builds a script component that no scene of the example holds on a bare GameObject in
 * an empty scene. It sets the component's fields by hand, steps a few frames and checks what the
 * component left on the objects, in time scale or in shared static fields. The base constructor
 * has already cleared preferences and input and set the platform to desktop. The constructor here
 * then swaps in the empty scene, so each object a test makes is the only one in play.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The parts that no scene of the example holds, each on an object as a scene would carry it.
/// </summary>
public class ComponentTests : GameTest {

	/// <summary>
	/// EmptyScene makes the scene builder create nothing and loads "select level", so no scene
	/// script runs beside the parts made by hand.
	/// </summary>
	public ComponentTests () {
		EmptyScene();
	}

	[Fact]
	public void ClickToPlayWaitsWithTheLevelNumberAndKeepsItForTheOtherScripts () {
		GameObject prompt = new GameObject("prompt");
		touchtoplay1 tap = prompt.AddComponent<touchtoplay1>();
		tap.touchtoplay = prompt.AddComponent<GUITexture>();
		tap.levelnoGuiText = new GameObject("text").AddComponent<GUIText>();
		// One frame lets the prompt act on the level number. It freezes time at scale 0, writes
		// "Level # 7" and copies 7 into the static that other scripts read.
		tap.LevelNo = 7;
		Frames(1);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("Level # 7", tap.levelnoGuiText.text);
		Assert.Equal(7, touchtoplay.currentLevel);

		// SendMessage stands in for a real click release. It resumes time, hides the prompt and
		// raises the static touch flag.
		prompt.SendMessage("OnMouseUp");
		Assert.Equal(1, Time.timeScale);
		Assert.False(prompt.active);
		Assert.True(ballrotation.is_touch_on_screen);
	}

	[Fact]
	public void PushersPushTheBallByTheTiltAndSteadilyForward () {
		Rigidbody tilted = new GameObject("tilted").AddComponent<Rigidbody>(), pushed = new GameObject("pushed").AddComponent<Rigidbody>();
		GameObject roller = new GameObject("roller");
		roller.AddComponent<Collider>();
		RollABall roll = roller.AddComponent<RollABall>();
		roll.ball = tilted.gameObject;
		roll.speed = 100;
		addforce push = new GameObject("push").AddComponent<addforce>();
		push.ball = pushed.gameObject;
		push.speed = 10;
		// Tilt is x 0.5 and y 1. One frame moves the tilted ball in x and y, and the pushed ball
		// mostly forward in z. The pushed ball's x velocity is -0.068 times its z velocity of
		// 0.004.
		Input.acceleration = new Vector3(0.5f, 1, 0);
		Frames(1);
		Assert.Equal(0.04f, tilted.velocity.x, 5);
		Assert.Equal(0.02f, tilted.velocity.y, 5);
		Assert.Equal(-0.068f * 0.004f, pushed.velocity.x, 6);
		Assert.Equal(0.004f, pushed.velocity.z, 5);

		// Escape only acts on Android here. The key is cleared after the frame so it does not fire
		// again in later frames.
		Application.platform = RuntimePlatform.Android;
		Input.keysUp.Add(KeyCode.Escape);
		Frames(1);
		Input.keysUp.Clear();
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void FollowersTrailTheirTargetSmoothlyInXAndYOrCopyItsPositionAndFacing () {
		Transform target = new GameObject("target").transform;
		target.position = new Vector3(10, 5, 3);
		target.eulerAngles = new Vector3(0, 90, 0);
		SmoothFollow2D smooth = new GameObject("smooth").AddComponent<SmoothFollow2D>();
		smooth.target = target;
		smooth.transform.position = new Vector3(0, 0, 7);
		FollowTransform facing = new GameObject("facing").AddComponent<FollowTransform>(), placed = new GameObject("placed").AddComponent<FollowTransform>();
		facing.targetTransform = placed.targetTransform = target;
		facing.faceForward = true;

		// After one frame the smooth follower sits strictly between its start (0,0) and the target
		// (10,5) in x and y, with z untouched at 7. After 150 more frames it has settled on the
		// target.
		Frames(1);
		Vector3 step = smooth.transform.position;
		Assert.True(step.x > 0 && step.x < 10 && step.y > 0 && step.y < 5 && step.z == 7);
		Frames(150);
		Assert.Equal(10, smooth.transform.position.x, 2);
		Assert.Equal(5, smooth.transform.position.y, 2);

		// Both followers copy the target's z of 3. Only the one with faceForward turns to the
		// target's 90 degree yaw, so its forward becomes +x, while the other keeps forward +z.
		Assert.Equal(3, facing.transform.position.z);
		Assert.Equal(1, facing.transform.forward.x, 4);
		Assert.Equal(3, placed.transform.position.z);
		Assert.Equal(1, placed.transform.forward.z, 4);
	}

	[Fact]
	public void ObliqueNearPlaneBecomesThePlane () {
		GameObject view = new GameObject("view");
		view.transform.position = new Vector3(0, 10, -10);
		view.transform.eulerAngles = new Vector3(30, 0, 0);
		Camera camera = view.AddComponent<Camera>();
		ObliqueNear oblique = view.AddComponent<ObliqueNear>();
		oblique.plane = new GameObject("plane").transform;
		oblique.plane.position = new Vector3(0, 1, 0);
		Frames(1);

		// The camera looks down from (0,10,-10) at a plane through y = 1. Any point on that plane
		// must map to a normalized depth of -1, which is the near clip plane.
		foreach (Vector3 point in new[] { new Vector3(2, 1, 3), new Vector3(-4, 1, 8) }) {
			Vector3 seen = camera.worldToCameraMatrix.MultiplyPoint(point);
			Vector4 clip = camera.projectionMatrix * new Vector4(seen.x, seen.y, seen.z, 1);
			Assert.Equal(-1, clip.z / clip.w, 3);
		}
	}
}
