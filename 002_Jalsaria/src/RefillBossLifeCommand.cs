/*
 * Resets the logical boss's current life to its starting value.
 */
using strange.extensions.command.impl;

public class RefillBossLifeCommand : Command
{
    [Inject]
    public IBossLifeModel BossLifeModel { get; set; }


    public override void Execute()
    {
        this.BossLifeModel.TestRefillBossLife();
    }
}
