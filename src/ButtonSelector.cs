/*
 * One spinner in the chord builder. Its indice selects among options and is written into a chord
 * field of Options according to type. Each increment or decrement wraps around and then asks the
 * scene's ButtonManager to recheck all selectors. lastIndice changes only in UpdateSelection, so
 * Jump can tell which way the last step went as long as it runs before UpdateSelection.
 */
using UnityEngine;

public class ButtonSelector : MonoBehaviour {

    public NoteCorrespondence changeNote;
    private ButtonManager manager;

    public enum Type { Root, Accident, Third, Quint, Sevent };
    public Type type;

    public string[] options;
    /// <summary>
    /// Current choice, always within 0 to options.Length - 1 after a step.
    /// </summary>
    public int indice = 0;
    /// <summary>
    /// Index shown last; used both to skip redundant label updates and to infer step direction in
    /// Jump.
    /// </summary>
    public int lastIndice = 0;
    public TextMesh textMesh;

    // Use this for initialization
    void Start () 
    {
        lastIndice = 0;
        indice = 0;
        textMesh.text = options[indice];
        manager = (ButtonManager)FindObjectOfType(typeof(ButtonManager));
	}

    public void UpdateNote()
    {
        // The index is cast straight to the enum, so options must be ordered like the enum's
        // values.
        if (type ==  Type.Root) Options.Note = (Notes)indice;
        if (type == Type.Accident) Options.Accidents = (Accidents)indice;
        if (type == Type.Third) Options.Third = (ThirdOptions)indice;
        if (type == Type.Quint) Options.Quint = (QuintOptions)indice;
        if (type == Type.Sevent) Options.Seventh = (SeventhOptions)indice;
    }

    public void UpdateSelection()
    {
        if (lastIndice != indice)
        {
            textMesh.text = options[indice];
            lastIndice = indice;
        }
    }

    private void IncreaseIndice()
    {
        indice++;
        // Wraps past the end: with 3 options, index 2 + 1 becomes 0.
        if (indice > options.Length - 1) indice = 0;
    }

    private void ReduceIndice()
    {
        indice--;
        // Wraps below zero: with 3 options, index 0 - 1 becomes 2.
        if (indice < 0) indice = options.Length - 1;
    }

    public void IncrementIndice()
    {
        Debug.Log("Incrementou");

        IncreaseIndice();

        manager.VerifyConditions();
    }

    public void DecrementIndice()
    {
        Debug.Log("Decrementou");
        ReduceIndice();

        manager.VerifyConditions();
    }

    public void SetCorrespondentNote(int note)
    {
        // For the third, index 0 uses note table 1 and any other index uses table 0. Every other
        // type uses the table numbered by its own index.
        if (type == Type.Third)
        {
            if (indice == 0)
                changeNote.SetNote(1, note);
            else
                changeNote.SetNote(0, note);
        }
        else
        changeNote.SetNote(indice, note);
    }

    public void Jump()
    {
        Debug.Log( " antes - " + "Last indice: " + lastIndice
            + " indice: " + indice);
        // Direction is inferred from lastIndice. A plain rise means the last step was an
        // increment, unless the rise is 0 to the last index, which is really a decrement that
        // wrapped.
        if (indice > lastIndice)
        {
            if (lastIndice == 0 && indice == options.Length-1)
                ReduceIndice();
            else IncreaseIndice();
        }
        else
        {
            // Likewise, a fall from the last index to 0 is a wrapped increment. For example, with
            // 4 options, lastIndice 3 and indice 0 step forward to 1.
            if (lastIndice == options.Length-1 && indice == 0)
                IncreaseIndice();
            else ReduceIndice();
        }

        Debug.Log( " Depois - " +"Last indice: " + lastIndice
            + " indice: " + indice);
    }

}
