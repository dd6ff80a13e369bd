/*
 * Lets the mouse drag this object in the plane at its current screen depth. While the left button
 * stays held, it moves the object each frame to follow the cursor's world point.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[AddComponentMenu("Scripts/DragTransform")]
public class DragTransform : MonoBehaviour
{
	protected IEnumerator  OnMouseDown ()
	{
		Vector3 screenSpace = Camera.main.WorldToScreenPoint(transform.position);
		// Keeping this offset stops the object from snapping its pivot onto the cursor when the
		// drag begins.
		Vector3 offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenSpace.z));
		
		while (Input.GetMouseButton(0))
		{
			Vector3 curScreenSpace = new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenSpace.z);
			Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenSpace) + offset;
			transform.position = curPosition;
			yield return 1;
		}   
	}		
}
