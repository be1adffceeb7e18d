using UnityEngine;

/// <summary>
/// Sound on/off toggle for the menu. Any non-Mute state plays the single "menu" track.
/// </summary>
public class AudioMenuButton : MonoBehaviour {
    //Estado atual da musica
    private BGSOptions state;

    //The last selected music
    private BGSOptions selectedMusic;

    //The icon in the button to show the current state
    public Renderer icon;

    //Icons to show the current state
    public Texture[] icons;

    //Musicas que podem ser tocadas
    private string[] bgMusics = { "menu" };

    void Start()
    {
        //Set all values
        TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
        gameObject.layer = LayerMask.NameToLayer(ButtonTouchProcessor.layerName);

        //Put the background music in the correct volume
        AudioManager.SetBGSVolume(1f);

        //Load the last state selected
        selectedMusic = (BGSOptions) Profile.GetInt(ProfileStrings.CURRENT_BGS, -1);
        // SetState also writes the loaded value back under Current.Bgs, the same key AudioButton
        // uses.
        SetState(selectedMusic);

        // Remembers a playing state to restore when unmuting. If the saved choice was Mute, BGS1
        // is used instead.
        if (selectedMusic == BGSOptions.Mute) selectedMusic = BGSOptions.BGS1;
    }

    //Muda o estado do audio
    void SetState(BGSOptions newState)
    {
        state = newState;

        switch (state)
        {
            //Para som
            case BGSOptions.Mute:
                AudioManager.MuteBGS();
                break;

            //Toca algum som
            default:
                AudioManager.PlayBGS(bgMusics[0], false, true);
                AudioManager.Unmute();
                break;
        }

        //Save the current state in the profile
        Profile.SetInt(ProfileStrings.CURRENT_BGS, (int)state);
    }

    //Refresh the graphs
    void Update()
    {
        if (state == BGSOptions.Mute)
        {
            // icons[1] is the muted image and icons[0] the playing one.
            icon.material.mainTexture = icons[1];
        }
        else
        {
            icon.material.mainTexture = icons[0];
        }
    }

    //Toggles the sound when touched
    void OnTap()
    {
        //Muda o estado
        if (state == BGSOptions.Mute)
        {
            // Restores the remembered state, which also overwrites the saved Current.Bgs.
            SetState(selectedMusic);
            Debug.Log("Ligou");
        }
        else
        {
            SetState(BGSOptions.Mute);
            Debug.Log("Desligou");
        }

    }


}
