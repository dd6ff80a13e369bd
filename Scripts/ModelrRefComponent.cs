/*
 * ReferencesComponent subclass whose Setup takes a GamePoolManager.
 */
using UnityEngine;

public class ModelrRefComponent : ReferencesComponent
{
	
	public  void Setup( GamePoolManager controller)
	{
	}
}
