// Stand-in for PlayMaker's state machine: an event prints its name and sends the method that
// the scene maps to it, if any, to this object. Not PlayMaker's code.
using System;
using System.Collections.Generic;
using UnityEngine;

public class PlayMakerFSM : MonoBehaviour
{
	// Event name to the method that its transition calls.
	public Dictionary<string, string> eventMethods = new Dictionary<string, string>();

	public void SendEvent(string eventName)
	{
		Console.WriteLine("fsm: " + eventName);
		string methodName;
		if (eventMethods.TryGetValue(eventName, out methodName))
			gameObject.SendMessage(methodName, SendMessageOptions.RequireReceiver);
	}
}
