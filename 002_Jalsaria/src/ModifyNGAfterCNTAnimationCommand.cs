/*
 * Takes the real tape from the CNT model and resets its pivot to index 0. It then gives the tape
 * to the number generator and deactivates the CNT model.
 */
using strange.extensions.command.impl;

public class ModifyNGAfterCNTAnimationCommand : Command
{
    [Inject]
    public ICNTModel cntModel { get; set; }

    [Inject]
    public INumbaGenerator numbaGenerator { get; set; }

    public override void Execute()
    {
        INastro realNastro = this.cntModel.getRealNastro();
        realNastro.resetPivot();
        this.numbaGenerator.setNastro(realNastro);
        this.cntModel.deactivateIt();
    }
}
