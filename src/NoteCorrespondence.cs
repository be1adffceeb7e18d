/*
 * Shows a note name in the child TextMesh, taken from one of four string tables. SetNote's first
 * argument picks notes0 to notes3 and the second indexes into that table. Any other first argument
 * leaves the text unchanged.
 */
using UnityEngine;

public class NoteCorrespondence : MonoBehaviour {

    public string[] notes0, notes1, notes2, notes3;
    TextMesh textMesh;

    void Start()
    {
        textMesh = GetComponentInChildren<TextMesh>();
    }

    public void SetNote(int indiceOption, int indiceNote)
    {
        if (indiceOption == 0)
            textMesh.text = notes0[indiceNote];
        if (indiceOption == 1)
            textMesh.text = notes1[indiceNote];
        if (indiceOption == 2)
            textMesh.text = notes2[indiceNote];
        if (indiceOption == 3)
            textMesh.text = notes3[indiceNote];

    }

}
