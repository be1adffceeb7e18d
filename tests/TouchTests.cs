/*
 * Checks how simulated clicks reach game objects. Buttons come from Scene.Button and are clicked
 * at their positions by Host.Click. A recorder registered with TouchController observes touch
 * phases. Each test follows one feature: locked and open buttons, the block button, the help
 * overlay with its pause, and the exit confirmation.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class TouchTests : Scene {
	class Recorder : TouchProcessor {
		/// <summary>
		/// The list is static because the processor is registered by type rather than as an
		/// instance, so the test reads it through the class.
		/// </summary>
		public static List<TouchPhase> phases = new List<TouchPhase>();

		public override bool ProcessTouch(int fingerId, Vector2 position, Vector2 deltaPosition, TouchPhase phase) {
			phases.Add(phase);
			return false;
		}
	}

	[Fact]
	public void AClickReachesOnlyTheOpenButtonUnderIt() {
		QuitButton quit = Button<QuitButton>(null, typeof(SoundFeedback));
		quit.GetComponent<SoundFeedback>().tapSound = new AudioClip();
		ExerciseButton locked = Button<ExerciseButton>(null, typeof(Renderer));
		locked.level = 2;
		// Level 2 with a lock symbol makes this button locked, so tapping it must load no level.
		locked.lockSymbol = Make("Lock", locked);
		Host.Frame();

		// Buttons sit at y = 100, so a click at (900, 700) falls on empty screen.
		Host.Click(new Vector2(900, 700));
		Tap(locked);
		Assert.Equal("", Application.loadedLevelName);
		Tap(quit);
		Assert.Equal("SelectExercise", Application.loadedLevelName);
		Assert.Same(quit.GetComponent<SoundFeedback>().tapSound, AudioManager.sfx.lastPlayed);
	}

	[Fact]
	public void BlockButtonClaimsAndBlocksWhatNoButtonTook() {
		Recorder.phases.Clear();
		TouchController.AddTouchProcessor(typeof(Recorder));
		Make("Block", null, typeof(BlockButton));
		GoButton go = Button<GoButton>();
		go.scene = "MainMenu";
		Host.Frame();

		Host.Click(new Vector2(900, 700));
		Tap(go);
		// The recorder sees Began for both the empty click and the button click, and the GoButton
		// still loads its scene.
		Assert.Equal(new[] { TouchPhase.Began, TouchPhase.Began }, Recorder.phases);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	HelpButton MakeHelp() {
		HelpButton help = Button<HelpButton>();
		help.overlay = Make("Overlay", null);
		Make("BG", help.overlay.transform, typeof(Renderer)).GetComponent<Renderer>().material.mainTexture = new Texture();
		HelpBalloon balloon = Make("Balloon", help.overlay.transform, typeof(Renderer), typeof(HelpBalloon)).GetComponent<HelpBalloon>();
		balloon.transform.position = new Vector3(300, 500, 0);
		balloon.transform.localScale = new Vector3(200, 100, 1);
		balloon.renderer.material.mainTexture = new Texture();
		balloon.text = "Toque na pauta para ouvir de novo";
		balloon.textArea = Make("Text", balloon, typeof(Renderer));
		balloon.textArea.transform.position = new Vector3(300, 500, 0);
		balloon.textArea.transform.localScale = new Vector3(180, 80, 1);
		return help;
	}

	[Fact]
	public void HelpShowsOncePerKeyAndOnTapAndHoldsTheScreen() {
		Host.LoadLevel("GameStaff");
		Options.Mode = GameModes.Practice;
		QuitButton below = Button<QuitButton>();
		HelpButton help = MakeHelp();
		Host.Frame();
		// On first entering GameStaff in Practice mode, help opens by itself, pauses time and
		// stores false under the mode's key.
		Assert.Equal(0, Time.timeScale);
		Assert.False(Profile.GetBool("GameStaffPracticeHelp", true));
		Assert.Equal(new[] { "Button", "DrawTexture", "DrawTexture", "TextArea" }, GUI.drawn.Select(d => d.call));
		Assert.Equal(0.7f, GUI.drawn[1].color.a);
		// x is the balloon's centre 300 minus half its width 100. y is measured from the screen's
		// top, so the text area, 10 units lower at the top edge, sits at 228.
		Assert.Equal(new Rect(200, 218, 200, 100), GUI.drawn[2].position);
		Assert.Equal(new Rect(210, 228, 180, 80), GUI.drawn[3].position);
		Assert.Equal("Toque na pauta para ouvir de novo", GUI.drawn[3].text);

		// A tap while help is shown only closes it: the button beneath stays unpressed, time
		// resumes and nothing is drawn.
		Tap(below);
		Assert.Equal("GameStaff", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		Assert.Empty(GUI.drawn);

		Host.LoadLevel("GameGrandStaff");
		help = MakeHelp();
		Host.Frame();
		// The GameGrandStaff help does not open by itself, but tapping the help button opens it
		// and pauses time.
		Assert.Equal(1, Time.timeScale);
		Tap(help);
		Assert.Equal(0, Time.timeScale);
		Assert.NotEmpty(GUI.drawn);
	}

	[Fact]
	public void ExitAsksAndQuitsOnYes() {
		ExitButton exit = Button<ExitButton>();
		exit.alert = Make("Alert", null);
		ExitButtonConfirmation no = Button<ExitButtonConfirmation>(exit.alert.transform);
		ExitButtonConfirmation yes = Button<ExitButtonConfirmation>(exit.alert.transform);
		no.type = ExitButtonConfirmation.ButtonType.No;
		yes.type = ExitButtonConfirmation.ButtonType.Yes;
		no.alert = yes.alert = exit.alert;
		Host.Frame();
		Assert.False(exit.alert.activeSelf);

		Tap(exit);
		Assert.True(exit.alert.activeSelf);
		// Opening the alert pauses time, and No closes it, resumes time and does not quit.
		Assert.Equal(0, Time.timeScale);
		Tap(no);
		Assert.False(exit.alert.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Host.quit);

		Tap(exit);
		Tap(yes);
		Assert.True(Host.quit);
	}
}
