/*
 * StrangeIoC command that saves the injected lives count through DeepSaver under "lives" in
 * "defaultregion".
 */
using System;
using ObreMex.Persistence;
using strange.extensions.command.impl;

public class StoreLivesCommand : Command
{
	public StoreLivesCommand() {}

	[Inject] public Int32 currentLives { get; set; }

	public override void Execute()
	{
		DeepSaver.Save<Int32>(this.currentLives, "lives", "defaultregion");
	}

}
