/*
 * Passes the injected IDTurner to turnerChooser.setTurner, overriding the turner for the next
 * getTurner call.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class SetThisTurnerCommand : Command {

  [Inject]
  public IDTurner idTurner { get; set; }

  [Inject]
  public ITurnerChooser turnerChooser { get; set; }

  public override void Execute() {
    turnerChooser.setTurner(idTurner);
  }
}
