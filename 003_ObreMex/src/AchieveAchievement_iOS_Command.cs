/*
 * StrangeIoC command that declares no members of its own, so it has only what the base Command
 * provides.
 */
using strange.extensions.command.impl;

public class AchieveAchievement_iOS_Command : Command {
}
