/*
 * Plain record of an event name, a listener object and a function name.
 */
using UnityEngine;


internal class EventListener
{	
	public string name;
	public GameObject listener;
	public string function;
}
