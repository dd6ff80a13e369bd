/*
 * Collects distinct instance IDs on a GameObject and, when it is destroyed, passes the whole list
 * once to its controller's DeleteReference; without a controller nothing is released.
 */
using UnityEngine;
using System.Collections.Generic;


public class ReferencesComponent : MonoBehaviour
{
	private IReferencesCtl _controller;
	private List<int> _instanceIDList = new List<int> ();
	
	void OnDestroy() 
	{
		if (_controller != null) 
		{
			_controller.DeleteReference(_instanceIDList);
		}
	}
	
	protected  void SetupIReferencesCtl(IReferencesCtl controller)
	{
		_controller = controller;
	}
	
	public  void AddInstanceID( int instanceID)
	{
		// Duplicates are ignored so each ID is released only once.
		if(!_instanceIDList.Contains(instanceID))
		{
			_instanceIDList.Add(instanceID);
		}
	}
}
