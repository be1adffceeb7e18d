/// <summary>
/// Seven solfège note names in scale order, starting with Dó.
/// </summary>
public class NoteNames
{
	public static readonly string[] Names = new string[] 
	{
		"Dó", "Ré", "Mi", "Fá", "Sol", "Lá", "Si"
	};
}
