using System.Collections.Generic;
using strange.extensions.command.impl;

/// <summary>
/// Stores the magic tools the level's shop sells in the shop model.
/// </summary>
public class SetMTShopInLogicCommand : Command
{
    [Inject]
    public IList<IDMagicTools> mtToUse { get; set; }

    [Inject]
    public IMTShopModel mtShopModel { get; set; }

    public override void Execute()
    {
        mtShopModel.SetMTtoUse(mtToUse);
    }
}
