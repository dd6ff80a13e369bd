/*
 * Inherits the base transition unchanged: waits one frame, then reports completion.
 */
using UnityEngine;

public class UINormalTransition : UIViewTransition
{

}
