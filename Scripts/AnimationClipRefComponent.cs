/*
 * Lets an AnimationRefController release its clip references when destroyed.
 */
using UnityEngine;

public class AnimationClipRefComponent : ReferencesComponent
{
	public void Setup( AnimationRefController controller)
	{
		SetupIReferencesCtl(controller);
	}
}
