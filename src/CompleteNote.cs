/*
 * Holds a note, its accident and its octave as plain public fields, with one constructor for each
 * mix of optional parts.
 */
using UnityEngine;

public class CompleteNote
{
	
	public Notes Note;
	public Accidents Accident;
	/// <summary>
	/// Constructors that take no octave leave this default of 4.
	/// </summary>
	public int Octave = 4;
	
	public CompleteNote (Notes paramnote)
	{
		Note = paramnote;
		// An omitted accident becomes Accidents.None.
		Accident = Accidents.None;	
	}
	
	public CompleteNote (Notes paramnote, Accidents paramaccident)
	{
		Note = paramnote;
		Accident = paramaccident;	
	}
	
	public CompleteNote (Notes paramnote, Accidents paramaccident, int paramoctave)
	{
		Note = paramnote;
		Accident = paramaccident;
		Octave = paramoctave;
	}
	
	public CompleteNote (Notes paramnote, int paramoctave)
	{
		Note = paramnote;
		Accident = Accidents.None;
		Octave = paramoctave;
	}
	
	public override string ToString()
	{
		// Joins note, accident and octave with spaces, so a note built with only a Notes value
		// ends in "None 4".
		return Note.ToString() + " " + Accident.ToString() + " " + Octave;
	}
}
