using UnityEngine;

/// <summary>
/// This component create a small buttos that controls the
/// Background Sounds options, music, sound on/off
/// </summary>
public class AudioButton : MonoBehaviour 
{
	//Estado atual da musica
	private BGSOptions state;

    //The icon in the button to show the current state
    public Renderer icon;

    //Icons to show the current state
    public Texture[] icons;

    //Musicas que podem ser tocadas
    private string[] bgMusics = { "bg1", "bg2", "bg3", "bg4" };

	void Start()
	{
        //Set all values
        TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));

        //Put the background music in the correct volume
        AudioManager.SetBGSVolume(0.2f);

        //Load the last state selected
        int lastState = Profile.GetInt(ProfileStrings.CURRENT_BGS, -1);
        // A negative stored value means nothing was saved, so the field's default state is
        // applied.
        if (lastState < 0) SetState(state);
        else SetState((BGSOptions)lastState);
    }

	//Muda o estado do audio
	void SetState(BGSOptions newState)
	{
		state = newState;

		switch(state)
		{
			//Para som
			case BGSOptions.Mute:
                AudioManager.MuteBGS();
                break;

			//Toca algum som
			default:
			// Every non-Mute state is cast and used as an index into bgMusics, so those values
			// must stay within its four entries.
			AudioManager.PlayBGS(bgMusics[(int)state]);
			AudioManager.Unmute();
				break;
		}

        //Save the current state in the profile
        Profile.SetInt(ProfileStrings.CURRENT_BGS, (int)state);
	}

    //Refresh the graphs
    void Update()
	{
        // icons needs one texture per BGSOptions value, indexed by that value.
        icon.material.mainTexture = icons[(int)state];
	}

    //Switches to the next state when touched
    void OnTap() 
	{
		//Muda o estado
        SetState((BGSOptions)(((int)++this.state)%System.Enum.GetNames(typeof(BGSOptions)).Length));
	}
	
	
}
