using UnityEngine;
using ThunderEvents;

public class GameState : MonoBehaviour 
{
	public ThunderEventList Events;				// Reference to event list. Or you could do this via editor.
	public bool executeOnStart;					// For debugging purposes
	public float executeDelay;					// Good for tutorials
	public GameState returnToState;

	private void Start()
	{
		if (executeOnStart)
		{
			ThunderEvent.Execute(Events.List);
		}
	}

	// Executes the executable. Can be put on a delay.
	public void ExecuteAll()
	{
		if(Events == null)
		{
			return;
		}
		// A zero or negative delay runs the events within this call.
		if (executeDelay <= 0)
		{ 
			Execute(); 
		}
		else
		{
			// Invoke finds Execute by its name string, so renaming that method silently stops
			// delayed runs.
			Invoke("Execute", executeDelay);
		}
	}

	// Executes the Actions/Procedures in the event.
	void Execute()
	{
		ThunderEvent.Execute(Events.List);
	}
}
