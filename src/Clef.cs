/*
 * Sets this object's texture to the clefTextures entry at the index given by the chosen
 * Options.Clef.
 */
using UnityEngine;

public class Clef : MonoBehaviour
{
	public Texture[] clefTextures;
	
	void Start() 
	{
		renderer.material.mainTexture = clefTextures[(int)Options.Clef];
	}
}
