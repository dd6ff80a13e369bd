using UnityEngine;
using System;


/// <summary>
/// Settings for a memory overlay. Its default frequency of 5.0 is ten times the frame-rate
/// overlay's 0.5.
/// </summary>
public class GameMemoryDisplay : MonoBehaviour
{
	/// <summary>
	/// initial display area
	/// </summary>
	public Rect startRect;	
	public bool updateColor = true; // Do you want the color to change if the Memory gets low
	public bool allowDrag = true; // Do you want to allow the dragging of the Memory window
	public float frequency = 5.0f; // The update frequency of the Memory
	Color color = Color.white; // The color of the GUI
	GUIStyle style; // The style the text will be displayed at
}
