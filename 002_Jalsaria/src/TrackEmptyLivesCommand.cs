/*
 * Logs a parameterless "Empty lives" tracking event when executed.
 */
using UnityEngine;
using ObreMex.SuperInvoke;
using strange.extensions.command.impl;

public class TrackEmptyLivesCommand : Command {

	public  override void Execute(){
        TrackingManager.LogEvent ("Empty lives");
    }
}
