/*
 * Declares a strange command type with no members of its own.
 */
using strange.extensions.command.impl;

public class CNTGenerateNewNumberOnNumeInGateCommand : Command { }
