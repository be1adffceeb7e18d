/*
 * Fixed display strings, indexed by position, for the difficulty levels and for the practice mode,
 * type and training choices.
 */
using UnityEngine;

public class Difficulties {

	/// <summary>
	/// Four entries, so difficulty values must run from 0 to 3.
	/// </summary>
	public static readonly string[] Labels = new string[] 
	{
		"Elementar", "Fácil", "Médio", "Difícil"
	};
}

public class Labels {

	public static readonly string[] Mode = new string[] 
	{
		"Maior ou Menor", "3 Menores", "Modos Gregos", "Especiais"
	};

	public static readonly string[] Type = new string[] 
	{
		"Ascendentes e Descendentes", "Ascendentes", "Descendentes"
	};

	public static readonly string[] Training = new string[] 
	{
		"Visual", "Auditivo"
	};
}
