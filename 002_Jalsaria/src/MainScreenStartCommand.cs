/*
 * Handles the main screen's one-shot start signal; Execute does nothing.
 */
using UnityEngine;
using strange.extensions.command.api;
using strange.extensions.command.impl;

public class MainScreenStartCommand : Command 
{

	public override void Execute()
	{
	}
}
