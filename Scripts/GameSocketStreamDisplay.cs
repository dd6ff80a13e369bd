using UnityEngine;


/// <summary>
/// Settings for a socket traffic overlay. send and receive hold text for each direction and start
/// empty.
/// </summary>
public class GameSocketStreamDisplay : MonoBehaviour
{

	public Rect startRect;	
	
	public bool updateColor = true; // Do you want the color to change
	public bool allowDrag = true; // Do you want to allow the dragging of the window
	public float frequency = 0.5f; // The update frequency
	public int nbDecimal = 1; // How many decimal do you want to display

	Color color = Color.white; // The color of the GUI
	string send = string.Empty;
	string receive = string.Empty;
	GUIStyle style; // The style the text will be displayed at
}
