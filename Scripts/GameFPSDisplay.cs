using UnityEngine;


/// <summary>
/// Settings for a frame-rate overlay. startRect is the initial area, and accum and frames hold
/// running totals for one frequency interval.
/// </summary>
public class GameFPSDisplay : MonoBehaviour
{
	/// <summary>
	/// initial display area
	/// </summary>
	public Rect startRect;
	
	public bool updateColor = true; // Do you want the color to change if the FPS gets low
	public bool allowDrag = true; // Do you want to allow the dragging of the FPS window
	public float frequency = 0.5f; // The update frequency of the fps
	public int nbDecimal = 1; // How many decimal do you want to display

	float accum = 0; // FPS accumulated over the interval
    int frames = 0; // Frames drawn over the interval
	Color color = Color.white; // The color of the GUI
	string sFPS = string.Empty; // The fps formatted into a string.
	GUIStyle style; // The style the text will be displayed at
}
