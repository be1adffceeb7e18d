/*
 * Rebuilds a chord symbol every frame from the chord fields in Options and writes it to this
 * object's TextMesh. The root name comes first, then #, b or nothing for the accident, then a
 * suffix chosen by third, fifth and seventh. For example, C, Sharp, a non-major third, Natural
 * fifth and Minor seventh give "C#m7". Combinations with no suffix rule show an error text
 * instead.
 */
using UnityEngine;

public class GetAcordeName : MonoBehaviour
{
    private Notes note;
    private Accidents accident;
    private ThirdOptions third;
    private QuintOptions quint;
    private SeventhOptions seventh;

    private TextMesh textMesh;
    private string accidenteText = string.Empty;

    void Start()
    {
        textMesh = GetComponent<TextMesh>();
    }

    // Update is called once per frame
    void Update()
    {
        // Starts empty, so a major third with Natural fifth and seventh yields just the root, e.g.
        // "C". Any fifth value outside the three branches also leaves it empty.
        string name = string.Empty;
        note = Options.Note;
        accident = Options.Accidents;
        third = Options.Third;
        quint = Options.Quint;
        seventh = Options.Seventh;

        // accidenteText is a field, so an accident outside these four values keeps the previous
        // frame's sign.
        if (accident == Accidents.Natural || accident == Accidents.None) accidenteText = string.Empty;
        if (accident == Accidents.Sharp) accidenteText = "#";
        if (accident == Accidents.Flat) accidenteText = "b";

        // Every third value other than Major takes the minor branch.
        if (third == ThirdOptions.Major)
        {
            if (quint == QuintOptions.Natural)
            {
                if (seventh == SeventhOptions.Natural) name = string.Empty;
                if (seventh == SeventhOptions.Major) name = "Maj7";
                if (seventh == SeventhOptions.Minor) name = "7";
                if (seventh == SeventhOptions.Small) name = "Erro - Opção invalida";
            }

            // An increased fifth is only valid as a bare triad, written "+".
            if (quint == QuintOptions.Incresed)
            {
                if (seventh == SeventhOptions.Natural) name = "+";
                if (seventh == SeventhOptions.Major) name = "Erro - Opção invalida";
                if (seventh == SeventhOptions.Minor) name = "Erro - Opção invalida";
                if (seventh == SeventhOptions.Small) name = "Erro - Opção invalida";
            }

            // With a major third, a diminished fifth is accepted only with a minor seventh.
            if (quint == QuintOptions.Small)
            {
                if (seventh == SeventhOptions.Natural) name = "Erro - Opção invalida";
                if (seventh == SeventhOptions.Major) name = "Erro - Opção invalida";
                if (seventh == SeventhOptions.Minor) name = "7(b5)";
                if (seventh == SeventhOptions.Small) name = "Erro - Opção invalida";
            }
        }
        else
        {
            if (quint == QuintOptions.Natural)
            {
                if (seventh == SeventhOptions.Natural) name = "m";
                if (seventh == SeventhOptions.Major) name = "m(Maj7)";
                if (seventh == SeventhOptions.Minor) name = "m7";
                if (seventh == SeventhOptions.Small) name = "Erro - Opção invalida";
            }

            if (quint == QuintOptions.Incresed)
            {
                if (seventh == SeventhOptions.Natural) name = "Erro - Opção invalida";
                if (seventh == SeventhOptions.Major) name = "Erro - Opção invalida";
                if (seventh == SeventhOptions.Minor) name = "Erro - Opção invalida";
                if (seventh == SeventhOptions.Small) name = "Erro - Opção invalida";
            }

            // In the minor branch the Small seventh is accepted only with a Small fifth, giving
            // "dim7".
            if (quint == QuintOptions.Small)
            {
                if (seventh == SeventhOptions.Natural) name = "dim";
                if (seventh == SeventhOptions.Major) name = "Erro - Opção invalida";
                if (seventh == SeventhOptions.Minor) name = "m7(b5)";
                if (seventh == SeventhOptions.Small) name = "dim7";
            }
        }

        // The enum names are concatenated directly, so Notes member names are used as displayed
        // note letters.
        textMesh.text = note + accidenteText + name;
    }
}
