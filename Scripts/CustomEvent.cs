/*
 * Carries an event type string together with a Hashtable of keyed arguments, so that one event can
 * hand arbitrary data to its listeners.
 */
using UnityEngine;
using System.Collections;

public class CustomEvent
{
	//需要广播的事件
	private string _type;
	//需要传递的复杂对象，解决原来事件模块传递不了复杂数据类型
	private Hashtable _arguments = new Hashtable();
	
	//构造方法
	public CustomEvent(string eventType = "")
	{
		_type = eventType;
	}

	//get,set
	public string type 
	{
		get
		{
			return _type;
		}
		
		set
		{
			_type = value;
		}
	}

	public Hashtable arguments
	{
		get
		{
			return _arguments;
		}
		
		// Replacing the table drops any entries already added, and it also accepts null.
		set
		{
			_arguments = value;
		}
	}
}
