/*
 * Reports the super dice as useful in every case, without looking at the board.
 */
using strange.extensions.injector.api;

public class SuperDiceUsefulnessRule : IMTUsefulnessRule, ISuperDiceUsefulnessRule
{
    public bool IsUseful()
    {
        return true;
    }
}
