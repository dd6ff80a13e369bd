/*
 * Declares a label field, but Start and Update have empty bodies, so the component does nothing.
 */
using UnityEngine;

public class UITimeCounter : MonoBehaviour
{
	UILabel label;
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		
	}
}
