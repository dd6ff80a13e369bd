/*
 * Gets the native share result by Unity message name on a GameObject named SNSShareListener, which
 * is created the first time Instance is used. The result goes to the callback in
 * SNSShareFinishCallbackEvent.
 */
using MiniJSON;
using System.Collections.Generic;
using UnityEngine;
public class SNSShareListener : MonoBehaviour
{
	public delegate void SNSShareFinishCallback(bool successed, int code);
	public SNSShareListener.SNSShareFinishCallback SNSShareFinishCallbackEvent;
	private static SNSShareListener _inst;
	public static SNSShareListener Instance
	{
		get
		{
			if (SNSShareListener._inst == null)
			{
				SNSShareListener._inst = new GameObject
				{
					name = "SNSShareListener"
				}.AddComponent<SNSShareListener>();
			}
			return SNSShareListener._inst;
		}
	}
	private void OnSNSShareFinish(string jsonstr)
	{
		Debug.Log("OnSNSShareFinish: param = " + jsonstr);
		if (this.SNSShareFinishCallbackEvent != null)
		{
			Dictionary<string, object> dictionary = Json.Deserialize(jsonstr) as Dictionary<string, object>;
			bool flag = (bool)dictionary["issuccess"];
			int code = (int)((long)dictionary["code"]);
			this.SNSShareFinishCallbackEvent(flag, code);
			// Clearing the callback after the call makes each stored callback fire at most once.
			// Later results with no callback are only logged.
			this.SNSShareFinishCallbackEvent = null;
		}
	}
}
