using UnityEngine;

/// <summary>
/// Every sound of the game: one source for the background music and one for the sound effects, on
/// an object made on first use and kept across screens.
/// </summary>
public class AudioManager {
	public static AudioSource bgs;
	public static AudioSource sfx;

	static void Init() {
		if (bgs != null)
			return;
		GameObject go = new GameObject("AudioManager");
		Object.DontDestroyOnLoad(go);
		bgs = go.AddComponent<AudioSource>();
		sfx = go.AddComponent<AudioSource>();
	}

	//With keepPlaying, a clip of that name already playing goes on
	public static void PlayBGS(string clipName, bool loop = true, bool keepPlaying = false) {
		Init();
		if (keepPlaying && bgs.isPlaying && bgs.clip.name == clipName)
			return;
		bgs.clip = (AudioClip)Resources.Load(clipName, typeof(AudioClip));
		bgs.loop = loop;
		bgs.Play();
	}

	public static void SetBGSVolume(float volume) {
		Init();
		bgs.volume = volume;
	}

	public static void MuteBGS() {
		Init();
		bgs.mute = true;
	}

	public static void Unmute() {
		Init();
		bgs.mute = false;
	}

	public static void PlaySFX(AudioClip clip) {
		Init();
		sfx.PlayOneShot(clip);
	}

	public static void PlaySFX(AudioSource source) {
		PlaySFX(source.clip);
	}
}
