/*
 * Empty behaviour with no fields or methods.
 */
using UnityEngine;

public class LabelItem : MonoBehaviour {
	
}
