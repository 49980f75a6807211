/*
 * Seeds the graphic boss life from the logical model's starting life, which also resets its
 * current life.
 */
using strange.extensions.command.impl;

public class InitializeGraphicBossLifeCommand : Command
{
    [Inject]
    public IGraphicBossLifeModel graphicBossLifeModel { get; set; }
    [Inject]
    public IBossLifeModel bossLifeModel { get; set; }

    public override void Execute()
    {
        graphicBossLifeModel.SetInitialBossLife(bossLifeModel.getInitialBossLifeValue());
    }
}
