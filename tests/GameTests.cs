/*
 * Plays the game through the engine's frame loop and checks what a player would meet: menu
 * buttons, level changes, movement limits, camera follow, bubble size and the end screens. The
 * constructor registers the levels again, clears the quit flag and seeds Random with 7, so each
 * test starts from fresh templates and repeatable random draws. Tests load a level, then drive it
 * with Engine.Hold and Engine.Click, and Spawn and AssertEndScreenSays wrap the steps they share.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One class, so the tests run one at a time over the engine's static state.
/// </summary>
public class GameTests {
	public GameTests() {
		Scenes.Register();
		Engine.quit = false;
		UnityEngine.Random.InitState(7);
	}

	/// <summary>
	/// Places a clone of the prefab, at the butterfly unless a position is given, and runs one frame.
	/// </summary>
	static GameObject Spawn(string prefab, Vector3? position = null) {
		Vector3 at = position ?? GameObject.Find("Butterfly").transform.position;
		GameObject obj = (GameObject) UnityEngine.Object.Instantiate(Resources.Load(prefab), at, Quaternion.identity);
		// Triggers fire only inside a frame, so this frame lets the clone start and meet whatever
		// it overlaps.
		Engine.Hold("", 1);
		return obj;
	}

	static void AssertEndScreenSays(string text) {
		Assert.Equal("WinLoss_Scene", Engine.level);
		// The loaded level has had no frame yet, so one frame runs before its text is read.
		Engine.Hold("", 1);
		Assert.Equal(text, GameObject.Find("WinLossText").GetComponent<GUIText>().text);
	}

	[Theory]
	[InlineData("StartSplash")]
	[InlineData("WinLoss_Scene")]
	public void ThreeButtonsOpenTheMenuOrQuit(string level) {
		Engine.Load(level);
		Engine.Click(300, 830);
		Assert.Equal("ChoiceMenu", Engine.level);
		Engine.Load(level);
		Engine.Click(800, 830);
		Assert.Equal("ChoiceMenu", Engine.level);
		Engine.Load(level);
		// The point (800, 700) lies inside no button, so the level stays and quit stays false.
		Engine.Click(800, 700);
		Assert.Equal(level, Engine.level);
		Assert.False(Engine.quit);
		Engine.Click(1300, 830);
		Assert.True(Engine.quit);
	}

	[Fact]
	public void ChoiceMenuClearsTheFlagsAndEachButtonSetsOne() {
		ChoiceMenu_UI.setNumberLives = ChoiceMenu_UI.setNumberCollection = ChoiceMenu_UI.setInitialBubbleSize = true;
		Engine.Load("ChoiceMenu");
		// One frame runs the menu's script, which must clear all three flags before any click.
		Engine.Hold("", 1);
		Assert.False(ChoiceMenu_UI.setNumberLives || ChoiceMenu_UI.setNumberCollection || ChoiceMenu_UI.setInitialBubbleSize);
		float[] buttons = { 300, 800, 1200 };
		for(int i = 0; i < 3; i++) {
			Engine.Load("ChoiceMenu");
			Engine.Click(buttons[i], 780);
			Assert.Equal("Scene1", Engine.level);
			// Button i sets only flag i, so the click at x 1200 sets setInitialBubbleSize alone.
			Assert.Equal(new[] { i == 0, i == 1, i == 2 },
				new[] { ChoiceMenu_UI.setNumberLives, ChoiceMenu_UI.setNumberCollection, ChoiceMenu_UI.setInitialBubbleSize });
			Engine.Hold("", 1);
			float scale = GameObject.Find("BF_sphere").transform.localScale.x;
			// Only the third flag moves the bubble's starting scale away from 1, and that size
			// stays within 0.1 to 2.
			Assert.Equal(i == 2, scale != 1f);
			Assert.InRange(scale, 0.1f, 2f);
		}
	}

	[Fact]
	public void ButterflyFliesWithWAndStaysInThePlayArea() {
		Engine.Load("Scene1");
		Transform butterfly = GameObject.Find("Butterfly").transform;
		Engine.Hold("w", 60);
		// Holding w lowers z: after 60 frames z sits between -1 and -0.1, and 600 more frames pin
		// it at the limit of -2.6.
		Assert.InRange(butterfly.position.z, -1f, -0.1f);
		Engine.Hold("w", 600);
		Assert.Equal(-2.6f, butterfly.position.z);
		butterfly.position = new Vector3(5, 0, 9);
		Engine.Hold("", 1);
		// One frame clamps a position that is out of range: x 5 becomes 1.45 and z 9 becomes 2.5,
		// then x -20 becomes -8.
		Assert.Equal((1.45f, 2.5f), (butterfly.position.x, butterfly.position.z));
		butterfly.position = new Vector3(-20, 0, -9);
		Engine.Hold("", 1);
		Assert.Equal((-8f, -2.6f), (butterfly.position.x, butterfly.position.z));
	}

	[Fact]
	public void CameraFollowsUntilItMeetsTheBoundary() {
		Engine.Load("Scene1");
		Transform camera = GameObject.Find("Main Camera").transform;
		// With the butterfly at -8 the camera moves only partway in 30 frames, then halts between
		// -6.5 and -6, where it meets the Boundary.
		GameObject.Find("Butterfly").transform.position = new Vector3(-8, 0, 0);
		Engine.Hold("", 30);
		Assert.InRange(camera.position.x, -5f, -3.5f);
		Assert.Equal(10f, camera.position.y);
		Engine.Hold("", 600);
		float stopped = camera.position.x;
		Assert.InRange(stopped, -6.5f, -6f);
		GameObject.Find("Butterfly").transform.position = new Vector3(0, 0, 0);
		Engine.Hold("", 60);
		// Once halted, the camera stays put even after the butterfly goes back to 0.
		Assert.Equal(stopped, camera.position.x);
	}

	[Fact]
	public void MonstersShrinkTheBubbleWithAPopAndTheThirdHitLoses() {
		StringWriter output = new StringWriter();
		// The output is captured to catch the line that the AudioSource prints for the pop.
		System.Console.SetOut(output);
		Engine.Load("Scene1");
		Engine.Hold("", 1);
		Transform bubble = GameObject.Find("BF_sphere").transform;
		Spawn("monster");
		// The first hit scales the bubble from 1 to 0.7, and the second still leaves the level
		// running.
		Assert.Equal(0.7f, bubble.localScale.x, 3);
		Assert.Contains("PlayOneShot pop", output.ToString());
		Spawn("monster");
		Assert.Equal("Scene1", Engine.level);
		Spawn("monster");
		AssertEndScreenSays("Have you won, or have you lost?");
	}

	[Fact]
	public void SeedsBecomeFlowersGrowTheBubbleToTwoAndTheNinthWins() {
		Engine.Load("Scene1");
		Engine.Hold("", 1);
		for(int i = 1; i <= 8; i++) {
			Spawn("seed");
		}
		// Each seed becomes a flower and none stay tagged Collect, and eight seeds bring the
		// bubble to 2.
		Assert.Equal(8, Engine.scene.Count(obj => obj.name == "flower(Clone)"));
		Assert.DoesNotContain(Engine.scene, obj => obj.tag == "Collect");
		Assert.Equal(2f, GameObject.Find("BF_sphere").transform.localScale.x);
		Spawn("seed");
		AssertEndScreenSays("Have you lost, or have you won?");
	}

	[Fact]
	public void SymbolMon7525TurnsIntoMonstersAndSeedsAndBackWhenTheBubbleLeaves() {
		Engine.Load("Scene1");
		Transform butterfly = GameObject.Find("Butterfly").transform;
		float symbolX = 0.5f;
		string[] turned = new string[12];
		for(int i = 0; i < turned.Length; i++) {
			// Each round puts the butterfly one unit left of the symbol at x 0.5, then moves it
			// back to -3, after which the symbol there must be a Symb3 again.
			butterfly.position = new Vector3(-0.5f, 0, 0);
			Engine.Hold("", 3);
			GameObject changed = Engine.scene.Single(obj => obj.transform.position.x == symbolX);
			turned[i] = changed.name;
			Assert.Equal(0f, changed.transform.position.z);
			butterfly.position = new Vector3(-3, 0, 0);
			Engine.Hold("", 3);
			Assert.Equal("Symb3", Engine.scene.Single(obj => obj.transform.position.x == symbolX).tag);
		}
		// Over twelve rounds with seed 7, the symbol turns into a monster in some rounds and a
		// seed in others.
		Assert.Equal(new[] { "monster(Clone)", "seed(Clone)" }, turned.Distinct().OrderBy(name => name));
	}

	[Fact]
	public void MonsterSpinsAndGrowsForFiveSeconds() {
		Engine.Load("Scene1");
		Transform monster = Spawn("monster", new Vector3(1, 0, -2.5f)).transform;
		Engine.Hold("", 89);
		// Spawn's frame plus these 89 make 90 frames, which is 1.5 seconds at 1/60. By then the
		// forward axis points along +x and the scale is 1 + 0.5 × 1.5/5 = 1.15.
		Vector3 facing = monster.rotation * new Vector3(0, 0, 1);
		Assert.Equal(1f, facing.x, 3);
		Assert.Equal(1.15f, monster.localScale.x, 2);
		Engine.Hold("", 600);
		// The growth stops at 1.5, however many frames follow.
		Assert.Equal(1.5f, monster.localScale.x, 2);
	}

	[Fact]
	public void Movement1WalksAlongLocalAxes() {
		// Clearing the scene leaves the walker as the only object, so no other script runs.
		Engine.scene.Clear();
		Transform walker = new GameObject("walker").AddComponent<Movement1>().transform;
		Engine.Hold("w", 60);
		Engine.Hold("d", 60);
		// Sixty frames of w, then sixty of d, move 5 units each, which is 5 units a second.
		// Holding s and a together brings both axes back to 0.
		Assert.Equal(5f, walker.position.z, 3);
		Assert.Equal(5f, walker.position.x, 3);
		Engine.Hold("sa", 60);
		Assert.Equal(0f, walker.position.x, 3);
		Assert.Equal(0f, walker.position.z, 3);
	}
}
