/*
 * Drives the menu, settings and practice buttons. Each test builds a button, sets any Options or
 * Profile values first, taps it, and checks the loaded level name, Options and Profile. Per-mode
 * Profile keys join a prefix to the input mode's name, as DifficultyMinors or LastLevelMajorMinor.
 */
using UnityEngine;
using Xunit;

public class OptionsTests : Scene {
	[Fact]
	public void NewCareerCreatesTheFirstProfileElseSwitches() {
		// With no profile yet, the button leads to CreateProfile; once one exists, it leads to
		// SwitchProfile.
		Tap(Button<NewCarrerButton>());
		Assert.Equal("CreateProfile", Application.loadedLevelName);

		Profile.Create();
		Tap(Button<NewCarrerButton>());
		Assert.Equal("SwitchProfile", Application.loadedLevelName);
	}

	[Fact]
	public void ExerciseModeRestoresItsDifficulty() {
		Profile.SetInt("DifficultyGreekModes", 2);
		ExerciseModeButton mode = Button<ExerciseModeButton>();
		mode.mode = InputModes.GreekModes;
		// The indicator, made against the mode button, shows the difficulty that the tap restores
		// from Profile: 2 reads Médio.
		TextMesh label = Make("Indicator", mode, typeof(TextMesh), typeof(DifficultyIndicator)).GetComponent<TextMesh>();

		Tap(mode);
		Assert.Equal("Médio", label.text);
		Assert.Equal(InputModes.GreekModes, Options.InputMode);
		Assert.Equal(2, Options.Difficulty);
		Assert.Equal("SelectExercise", Application.loadedLevelName);
	}

	[Fact]
	public void DifficultyIndicatorWithoutParent() {
		Options.InputMode = InputModes.Specials;
		Options.Difficulty = 1;
		Profile.SetInt("DifficultySpecials", 3);
		// Without a parent, the current indicator reads the Profile value for Options.InputMode,
		// 3, as Difícil. The other indicator reads Options.Difficulty, 1, as Fácil.
		DifficultyIndicator current = Make("Current", null, typeof(TextMesh), typeof(DifficultyIndicator)).GetComponent<DifficultyIndicator>();
		current.current = true;
		DifficultyIndicator chosen = Make("Chosen", null, typeof(TextMesh), typeof(DifficultyIndicator)).GetComponent<DifficultyIndicator>();

		Host.Frame();
		Assert.Equal("Difícil", current.GetComponent<TextMesh>().text);
		Assert.Equal("Fácil", chosen.GetComponent<TextMesh>().text);
	}

	[Fact]
	public void ChangeDifficultyAsksBeforeResettingProgress() {
		Profile.SetInt("DifficultyMinors", 1);
		Profile.SetInt("LastLevelMinors", 5);
		ExerciseModeButton mode = Button<ExerciseModeButton>();
		mode.mode = InputModes.Minors;
		Tap(Button<ChangeDifficultyButton>(mode));
		Assert.Equal(InputModes.Minors, Options.InputMode);
		Assert.Equal("SelectDifficulty", Application.loadedLevelName);

		// Picking the stored difficulty, 1, goes straight back to the exercises. A different one,
		// 3, asks first and leaves LastLevelMinors at 5 until confirmed.
		DifficultyButton same = Button<DifficultyButton>();
		same.difficulty = 1;
		Tap(same);
		Assert.Equal("SelectExercise", Application.loadedLevelName);

		DifficultyButton harder = Button<DifficultyButton>();
		harder.difficulty = 3;
		Tap(harder);
		Assert.Equal("ChangeDifficultyConfirm", Application.loadedLevelName);
		Assert.Equal(5, Profile.GetInt("LastLevelMinors"));

		// Confirming saves 3 and resets the last level to 0.
		Tap(Button<ChangeDifficultyConfirmButton>());
		Assert.Equal(3, Profile.GetInt("DifficultyMinors"));
		Assert.Equal(0, Profile.GetInt("LastLevelMinors"));
		Assert.Equal("SelectExercise", Application.loadedLevelName);
	}

	[Fact]
	public void ExerciseListOpensLevelsUpToOnePastTheLast() {
		Options.InputMode = InputModes.MajorMinor;
		Options.Type = Types.DescMelodic;
		Profile.SetInt("LastLevelMajorMinor", 1);
		Profile.SetInt("JustUnlockedLevelMajorMinor", 1);
		// Index 0 is left empty so that each button sits at its level number.
		ExerciseButton[] levels = new ExerciseButton[4];
		for (int i = 1; i < 4; i++) {
			levels[i] = Button<ExerciseButton>(null, typeof(Renderer), typeof(Animation));
			levels[i].level = i;
			levels[i].clef = Clefs.Bass;
			levels[i].type = Types.AscMelodic;
			levels[i].lockedColor = Color.red;
			levels[i].lockSymbol = Make("Lock", levels[i]);
		}

		// With the last level at 1, level 1 is open and level 2, one past it, plays its animation.
		// Level 3 stays locked, with its lock shown and its colour lockedColor red. The
		// just-unlocked key is then set to -1.
		Host.Frame();
		Assert.False(levels[1].lockSymbol.activeSelf);
		Assert.True(levels[2].animation.isPlaying);
		Assert.Equal(-1, Profile.GetInt("JustUnlockedLevelMajorMinor"));
		Assert.True(levels[3].lockSymbol.activeSelf);
		Assert.Equal(Color.red, levels[3].renderer.material.color);

		// A locked level loads nothing, so the level name stays empty.
		Tap(levels[3]);
		Assert.Equal("", Application.loadedLevelName);
		Tap(levels[2]);
		Assert.Equal(GameModes.Carrer, Options.Mode);
		Assert.Equal(2, Options.Level);
		Assert.Equal(Clefs.Bass, Options.Clef);
		// The button's own clef and type replace those in Options: AscMelodic wins over the
		// DescMelodic set at the start.
		Assert.Equal(Types.AscMelodic, Options.Type);
		Assert.Equal("GameStaffComplete", Application.loadedLevelName);
	}

	[Fact]
	public void PracticeSetUpOpensEachNextScreen() {
		ModeButton mode = Button<ModeButton>();
		mode.mode = InputModes.Minors;
		Tap(mode);
		Assert.Equal(GameModes.Practice, Options.Mode);
		Assert.Equal(InputModes.Minors, Options.InputMode);
		Assert.Equal("PracticeSelectTraining", Application.loadedLevelName);

		// Back goes by the current screen: from the training choice to the mode choice, from the
		// clef choice to the type choice, and from there to the training choice.
		Tap(Button<PracticeBackButton>());
		Assert.Equal("PracticeSelectMode", Application.loadedLevelName);

		Tap(Button<PracticeTrainingButton>());
		Assert.Equal("PracticeSelectType", Application.loadedLevelName);

		PracticeSelectTypeButton type = Button<PracticeSelectTypeButton>();
		type.type = Types.DescMelodic;
		Tap(type);
		Assert.Equal(Types.DescMelodic, Options.Type);
		Assert.Equal("PracticeSelectClef", Application.loadedLevelName);

		Tap(Button<PracticeBackButton>());
		Assert.Equal("PracticeSelectType", Application.loadedLevelName);
		Tap(Button<PracticeBackButton>());
		Assert.Equal("PracticeSelectTraining", Application.loadedLevelName);

		// With hearing training, the type button skips the clef choice and opens GameHearing.
		Options.TrainingMode = TrainingModes.Hearing;
		Tap(Button<PracticeSelectTypeButton>());
		Assert.Equal("GameHearing", Application.loadedLevelName);

		PracticeClefButton clef = Button<PracticeClefButton>();
		clef.clef = Clefs.Alto;
		Tap(clef);
		Assert.Equal(Clefs.Alto, Options.Clef);
		Assert.Equal("GameStaffComplete", Application.loadedLevelName);
	}

	[Fact]
	public void OptionsTestPrintsTheOptionsBeforeAndAfterLoad() {
		// With Level at 0 beforehand, the two printed lines differ, and the second shows career
		// mode at level 2.
		Options.Level = 0;
		Make("OptionsTest", null, typeof(OptionsTest));
		Host.Frame();
		string[] lines = Log();
		Assert.Equal(2, lines.Length);
		Assert.NotEqual(lines[0], lines[1]);
		Assert.Contains("Mode: Carrer;", lines[1]);
		Assert.Contains("Level: 2;", lines[1]);
	}

	[Fact]
	public void InGameButtonsOpenTheirScreens() {
		Tap(Button<QuitButton>());
		Assert.Equal("SelectExercise", Application.loadedLevelName);
		Tap(Button<FinishButton>());
		Assert.Equal("PracticeReport", Application.loadedLevelName);

		GoButton go = Button<GoButton>();
		go.scene = "MainMenu";
		Tap(go);
		Assert.Equal("MainMenu", Application.loadedLevelName);

		TheoryButton theory = Button<TheoryButton>();
		theory.file = "escalas";
		Tap(theory);
		Assert.Equal("escalas", Options.TheoryFile);
		Assert.Equal("Theory", Application.loadedLevelName);

		Options.Clef = Clefs.Alto;
		Clef clef = Make("Clef", null, typeof(Renderer), typeof(Clef)).GetComponent<Clef>();
		clef.clefTextures = new[] { new Texture(), new Texture(), new Texture() };
		Host.Frame();
		// Alto selects the third of the clef textures.
		Assert.Same(clef.clefTextures[2], clef.renderer.material.mainTexture);
	}
}
