/*
 * Shows a help overlay drawn with IMGUI. Start copies each HelpBalloon's texture, text and screen
 * rectangles from the overlay object, then deactivates that object. From then on OnGUI draws the
 * cached copies while visible is true. A tap, or the first visit to a scene, shows the overlay and
 * pauses time; the next mouse press hides it.
 */
using UnityEngine;

public class HelpButton : MonoBehaviour
{
    public GameObject overlay;
    public GUISkin skin;

    public bool showOnStart;

    bool wasvisible, visible, justShown;
    Texture bg;
    Rect[] balloonsRects;
    Texture[] balloonsTextures;
    Rect[] balloonsTextRects;
    string[] balloonsTexts;

    void Start()
    {
        TouchController.AddTouchProcessor(typeof(ButtonTouchProcessor)); 
        // The four arrays are parallel: entry i of each describes the same balloon.
        HelpBalloon[] balloons = overlay.GetComponentsInChildren<HelpBalloon>();
        
        balloonsRects = new Rect[balloons.Length];
        balloonsTextures = new Texture[balloons.Length];
        balloonsTextRects = new Rect[balloons.Length];
        balloonsTexts = new string[balloons.Length];

        for (int i = 0; i < balloons.Length; i++)
        {
            HelpBalloon h = balloons[i];
            balloonsTexts[i] = h.text;
            balloonsTextRects[i] = GUIHelper.PlaceholderToRect(h.textArea);
            balloonsTextures[i] = h.renderer.material.mainTexture;
            balloonsRects[i] = GUIHelper.PlaceholderToRect(h.gameObject);
        }

        // The overlay needs a child named BG; its texture is cached before the overlay is
        // deactivated.
        bg = overlay.transform.FindChild("BG").renderer.material.mainTexture;
        overlay.SetActiveRecursively(false);

        // The help-seen key is per scene. GameGrandStaff shares GameStaff's key, and GameStaff
        // adds the game mode, e.g. GameStaff + Carrer + Help.
        string levelName = Application.loadedLevelName;
        if (levelName == "GameGrandStaff")
            levelName = "GameStaff";

        if (levelName == "GameStaff")
            levelName += Options.Mode;

        // The default of true shows help on a scene's first visit. The flag is then cleared, so
        // only showOnStart shows it again.
        if (showOnStart || Profile.GetBool(levelName + "Help", true))
            OnTap();

        Profile.SetBool(levelName + "Help", false);

    }
    
    void Update()
    {
        if (visible != wasvisible)
        {
            wasvisible = visible;
            
        }

        // Touches are ignored each frame while the overlay is up, so taps do not reach the game
        // underneath.
        if (visible)
        {
            TouchController.IgnoreTouchsUntilNextFrame();
        }

        // The press that opened the overlay is skipped, so it does not close it in the same frame.
        if (justShown)
        {
            justShown = false;
            return;
        }

        if (visible && Input.GetMouseButtonDown(0))
        {
            visible = false;
            Time.timeScale = 1;
        }
    }

    void OnTap()
    {
        justShown = true;
        Time.timeScale = 0;
        visible = true;
    }

    void OnGUI()
    {
        GUI.skin = skin;
        GUIHelper.MakeRelative();

        // An invisible full-screen button is drawn first. The background follows at 70% opacity,
        // and the saved color is restored before the balloons are drawn.
        if (visible)
        {
            GUI.depth = 0;
            Color save1 = GUI.color;
            Color save = GUI.color;
            save.a = 0;
            GUI.color = save;
            GUI.Button(GUIHelper.GetFullscreenRect(), string.Empty);

            save.a = .7f;
            GUI.color = save;
            GUI.DrawTexture(GUIHelper.GetFullscreenRect(), bg);
            GUI.color = save1;

            for (int i = 0; i < balloonsRects.Length; i++)
            {
                GUI.DrawTexture(balloonsRects[i], balloonsTextures[i]);
                GUI.TextArea(balloonsTextRects[i], balloonsTexts[i]);
            }
        }
    }

    /// <summary>
    /// Returns the value copied at the start of the last Update, so it lags a tap by one frame.
    /// </summary>
    public bool IsVisible()
    {
        return wasvisible;
    }
}
