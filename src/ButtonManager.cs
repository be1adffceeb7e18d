/*
 * Keeps the chord selectors consistent. Each VerifyConditions call pushes every selector's index
 * into Options, then steps selectors past root/accident spellings and chord combinations it
 * rejects. It then refreshes their labels and passes the chosen root's position in notes to every
 * selector from index 2 on, so their note tables show matching names. Each ButtonSelector calls it
 * back after a tap changes its index.
 */
using UnityEngine;

public class ButtonManager : MonoBehaviour {

    public ButtonSelector[] b;
    public string[] notes;

    private int indice=0;

	// Use this for initialization
	void Start () {
        VerifyConditions();
	}

    public void VerifyConditions()
    {
        string note;
        string accident = Options.Accidents.ToString();

        // Writes only the first two selectors into Options so the root and accident can be checked
        // before the rest are evaluated; b must hold at least two entries.
        for (int i = 0; i < 2; i++)
            b[i].UpdateNote();
        
        if (Options.Accidents == Accidents.Natural) accident = string.Empty;
        if (Options.Accidents == Accidents.Sharp) accident = "#";
        if (Options.Accidents == Accidents.Flat) accident = "b";
        note = Options.Note.ToString() + accident;

        Debug.Log("Acorde da vez: " + note);

        // Any of these four spellings steps the accident selector once more in its last direction.
        // For example, root C with a flat accident gives "Cb" and triggers the jump.
        if (note.Equals("Cb")) JumpAccident();
        if (note.Equals("E#")) JumpAccident();
        if (note.Equals("Fb")) JumpAccident();
        if (note.Equals("B#")) JumpAccident();

        if (Options.Accidents == Accidents.Natural) accident = string.Empty;
        if (Options.Accidents == Accidents.Sharp) accident = "#";
        if (Options.Accidents == Accidents.Flat) accident = "b";
        note = Options.Note.ToString() + accident;

        Debug.Log("Acorde da vez aterado: " + note);

        // Each selector first writes its index to Options, so rules for later selectors in b read
        // already-adjusted values. The order of b therefore decides which adjustments are visible
        // to which rule.
        for (int i = 0; i < b.Length; i++)
        {
            b[i].UpdateNote();

            // Skips the minor-third plus increased-fifth combination by stepping the fifth
            // selector on.
            if (b[i].type == ButtonSelector.Type.Quint
                && Options.Third == ThirdOptions.Minor
                && Options.Quint == QuintOptions.Incresed)
                b[i].Jump();

            //jumps from 7th button
            if (b[i].type == ButtonSelector.Type.Sevent)
            {
                // The seventh is forced or skipped according to the fifth and third currently in
                // Options. After any change, the index is written back to Options and the label is
                // refreshed.
                if (Options.Quint == QuintOptions.Natural && Options.Seventh == SeventhOptions.Small)
                    b[i].Jump();

                //on +
                if (Options.Quint == QuintOptions.Incresed)
                    //first
                    b[i].indice = 0;

                //on b5
                if (Options.Quint == QuintOptions.Small)
                {
                    if (Options.Third == ThirdOptions.Major)
                        b[i].indice = 3;
                    else
                        if (Options.Seventh == SeventhOptions.Major) 
                            b[i].Jump();
                }
            }

            b[i].UpdateNote();
            b[i].UpdateSelection();
        }

        // This pass also maps Accidents.None to no sign, which the earlier passes do not.
        accident = Options.Accidents.ToString();
        if (Options.Accidents == Accidents.Natural || Options.Accidents == Accidents.None) accident = string.Empty;
        if (Options.Accidents == Accidents.Sharp) accident = "#";
        if (Options.Accidents == Accidents.Flat) accident = "b";
        note = Options.Note.ToString() + accident;

        // If no entry matches, indice keeps its value from the previous call.
        for (int i = 0; i < notes.Length; i++)
            if (note.Equals(notes[i])) indice = i;

        for (int i = 2; i < b.Length; i++)
            b[i].SetCorrespondentNote(indice);
    }

    /// <summary>
    /// Steps the accident selector (b[1]) one more place in the direction it last moved. It then
    /// re-applies and relabels every selector after the root.
    /// </summary>
    private void JumpAccident()
    {
        b[1].Jump();
        for (int i = 1; i < b.Length; i++)
        {
            b[i].UpdateNote();
            b[i].UpdateSelection();
        }
    }
}
