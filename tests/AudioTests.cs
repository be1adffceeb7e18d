/*
 * Checks the audio buttons and the music and effect sources shared through AudioManager. Each test
 * builds its button, with an icon renderer and blank textures, before the first frame. It then
 * taps the button and reads the clip, volume, mute flag, icon texture and the choice stored in
 * Profile under Current.Bgs.
 */
using UnityEngine;
using Xunit;

public class AudioTests : Scene {
	Renderer icon;
	Texture[] icons;

	/// <summary>
	/// Blank textures have nothing to tell them apart, so the tests compare them by reference with
	/// Assert.Same.
	/// </summary>
	void MakeIcons(Component button, int count) {
		icon = Make("Icon", button, typeof(Renderer)).GetComponent<Renderer>();
		icons = new Texture[count];
		for (int i = 0; i < count; i++)
			icons[i] = new Texture();
	}

	[Fact]
	public void AudioButtonCyclesTracksAndMuteKeepingTheChoice() {
		AudioButton button = Button<AudioButton>();
		MakeIcons(button, 5);
		button.icon = icon;
		button.icons = icons;
		Host.Frame();
		Assert.Equal("bg1", AudioManager.bgs.clip.name);
		Assert.Equal(0.2f, AudioManager.bgs.volume);
		Assert.Same(button.icons[0], button.icon.material.mainTexture);

		string[] tracks = { "bg2", "bg3", "bg4" };
		foreach (string track in tracks) {
			Tap(button);
			Assert.Equal(track, AudioManager.bgs.clip.name);
		}
		// The tap after bg4 mutes. With five icons, four for the tracks and one for mute, the last
		// texture is the mute one.
		Tap(button);
		Assert.True(AudioManager.bgs.mute);
		Assert.Same(button.icons[4], button.icon.material.mainTexture);
		Assert.Equal((int)BGSOptions.Mute, Profile.GetInt("Current.Bgs"));
		Tap(button);
		Assert.False(AudioManager.bgs.mute);
		Assert.Equal("bg1", AudioManager.bgs.clip.name);

		// One tap from bg1 picks bg2. The button is built again after the load and still starts on
		// bg2.
		Tap(button);
		Host.LoadLevel("GameStaffComplete");
		button = Button<AudioButton>();
		MakeIcons(button, 5);
		button.icon = icon;
		button.icons = icons;
		Host.Frame();
		Assert.Equal("bg2", AudioManager.bgs.clip.name);
	}

	[Fact]
	public void MenuMusicTogglesAndClipsPlay() {
		// Stored first so that the second tap can be seen to restore BGS3 rather than a default.
		Profile.SetInt("Current.Bgs", (int)BGSOptions.BGS3);
		AudioMenuButton menu = Button<AudioMenuButton>();
		MakeIcons(menu, 2);
		menu.icon = icon;
		menu.icons = icons;
		Host.Frame();
		AudioSource music = AudioManager.bgs;
		Assert.Equal("menu", music.clip.name);
		Assert.Equal(1, music.volume);
		Tap(menu);
		Assert.True(music.mute);
		Assert.Same(menu.icons[1], menu.icon.material.mainTexture);
		Assert.Equal((int)BGSOptions.Mute, Profile.GetInt("Current.Bgs"));
		Tap(menu);
		Assert.False(music.mute);
		Assert.Equal((int)BGSOptions.BGS3, Profile.GetInt("Current.Bgs"));

		Host.LoadLevel("MainMenu");
		// Play sets lastPlayed in the stub, so clearing it lets the check below show that the
		// reloaded menu did not start the music again.
		music.lastPlayed = null;
		menu = Button<AudioMenuButton>();
		MakeIcons(menu, 2);
		menu.icon = icon;
		menu.icons = icons;
		Host.Frame();
		Assert.Same(music, AudioManager.bgs);
		Assert.Null(music.lastPlayed);

		BGSBehaviour bgs = Make("Music", null, typeof(BGSBehaviour)).GetComponent<BGSBehaviour>();
		bgs.clipName = "vitoria";
		bgs.loop = false;
		Host.Frame();
		Assert.Equal("vitoria", music.clip.name);
		Assert.False(music.loop);

		// The stub's PlayOneShot and Play both set lastPlayed, so Assert.Same shows that the
		// button's own clip reached the effects source.
		ExerciseButton level = Make("Level", null, typeof(AudioSource), typeof(ExerciseButton)).GetComponent<ExerciseButton>();
		level.audio.clip = new AudioClip();
		level.PlayUnlockSound();
		Assert.Same(level.audio.clip, AudioManager.sfx.lastPlayed);
	}
}
