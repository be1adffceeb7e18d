/*
 * A level button on the exercise list. On start it shows the level as unlocked, locked or newly
 * unlocked from per-input-mode profile values. On tap it stores the level's settings in Options
 * for career mode and loads the game scene.
 */
using UnityEngine;

public class ExerciseButton : MonoBehaviour
{
    public GameObject lockSymbol;
    public int level;

    public Clefs clef;
    public Types type;
    public bool comp;
    public Scales[] scale;
    public Fifties[] roots;
    public bool fixRoot;

    public Color lockedColor;

    public void PlayUnlockSound()
    {
        AudioManager.PlaySFX(audio);
    }

    void Start()
    {
        TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor));
        // A level is open up to one past the last completed one. For example, LastLevel 3 opens
        // levels 1 to 4.
        if (level <= Profile.GetInt("LastLevel" + Options.InputMode) + 1)
        {
            // The newly opened level plays its animation once; the marker is then set to -1 so
            // later visits only hide the lock.
            if (level == Profile.GetInt("JustUnlockedLevel" + Options.InputMode) + 1)
            {
                animation.Play();
                Profile.SetInt("JustUnlockedLevel" + Options.InputMode, -1);
            }
            else
            {
                lockSymbol.SetActiveRecursively(false);
            }
        }
        else
        {
            // Locked levels leave the button layer and take the locked tint.
            gameObject.layer = LayerMask.NameToLayer("Default");
            renderer.material.color = lockedColor;
        }
    }

    void OnTap()
    {
        Options.Mode = GameModes.Carrer;
        Options.Level = level;
        Options.Clef = clef;
        Options.Type = type;
        Application.LoadLevel("GameStaffComplete");
    }
}
