/*
 * Exercises the profile store through the ProfileTest scene, the profile buttons and direct
 * Profile calls, checking the captured console, the remaining ids and which level is loaded. Each
 * test starts from the Host.Reset done by the Scene base, so profiles begin empty.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ProfileTests : Scene {
	[Fact]
	public void ProfileTestSceneLogsOnlyWhatItExpects() {
		Make("ProfileTest", null, typeof(ProfileTest));
		Host.Frame();
		string[] lines = Log();
		Assert.Equal(6, lines.Count(l => l.StartsWith("OK: ")));
		Assert.DoesNotContain(lines, l => l.StartsWith("FAIL"));
		Assert.Equal(new[] { "Score list:0", "Score list:5", "Score list:0", "Score list:0.4" }, lines.Where(l => l.StartsWith("Score list:")));
		// Eight "Has key" lines are expected, and the part after ": " reads True for the first
		// four and False for the last four.
		Assert.Equal(new[] { "True", "True", "True", "True", "False", "False", "False", "False" }, lines.Where(l => l.StartsWith("Has key")).Select(l => l.Split(": ")[1]));
		Assert.Contains("Keys: Name, Score, Float", lines);
		// Each remaining id is followed by ", ", so one id left prints "1, " and none left prints
		// nothing.
		Assert.Equal(new[] { "Remaining ids: 1, ", "Remaining ids: " }, lines.Where(l => l.StartsWith("Remaining ids")));
	}

	[Fact]
	public void DeleteCancelDeleteAndClear() {
		Profile.Create();
		Profile.SetString("Name", "Ana");
		Profile.Create();
		Profile.SetString("Name", "Bia");
		// Profile 0 (Ana) is current before 1, and cancelling the delete is expected to leave Ana
		// current and open SwitchProfile.
		Profile.Switch(0);
		Profile.Switch(1);
		Tap(Button<ProfileDeleteCancelButton>());
		Assert.Equal("Ana", Profile.GetString("Name"));
		Assert.Equal("SwitchProfile", Application.loadedLevelName);

		Profile.Switch(1);
		Tap(Button<ProfileDeleteButton>());
		Assert.Equal(new[] { 0 }, Profile.IdsList);
		Assert.Equal("Ana", Profile.GetString("Name"));
		Assert.Equal("SwitchProfile", Application.loadedLevelName);

		Tap(Button<ProfileCreateCancelButton>());
		Assert.Equal("SwitchProfile", Application.loadedLevelName);
		// Clearing with no profiles left goes to MainMenu rather than SwitchProfile.
		Tap(Button<ProfileClearButton>());
		Assert.Empty(Profile.IdsList);
		Assert.Equal("MainMenu", Application.loadedLevelName);

		// The level name is set by hand to stand on CreateProfile with no profiles, where
		// cancelling leads to MainMenu.
		Application.loadedLevelName = "CreateProfile";
		Tap(Button<ProfileCreateCancelButton>());
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void ValuesBeforeAnyProfileAndFreedIds() {
		Profile.SetBool("MainMenuHelp", false);
		Assert.False(Profile.GetBool("MainMenuHelp", true));
		Assert.True(Profile.GetBool("GameStaffHelp", true));

		Profile.Create();
		Profile.Create();
		// A value set before any profile existed does not carry into a newly created one, so the
		// default comes back.
		Assert.True(Profile.GetBool("MainMenuHelp", true));
		Profile.Switch(0);
		Profile.Delete();
		Profile.Create();
		// Deleting id 0 and creating again reuses the freed 0, keeping the ids at 0 and 1.
		Assert.Equal(new[] { 0, 1 }, Profile.IdsList);
		Assert.Equal(new[] { 0f, 0f }, Profile.GetFloatList("Float"));
	}
}
