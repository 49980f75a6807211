/*
 * Holds the wheel's gifts with their draw rates, the spin availability flag and the lock rule.
 * After injection, Postor registers every configured gift at an equal rate, and ChooseGiftByRate
 * draws from those rates through RandomUtil.
 */
using System.Collections.Generic;
using ObreMex.Utils.Random;
using strange.extensions.injector.api;

public class TrippyWheelModel : ITrippyWheelModel
{
    private readonly IList<SpawnRate<IDWheelGift>> giftRates = new List<SpawnRate<IDWheelGift>>();
    private readonly IList<IDWheelGift> gifts = new List<IDWheelGift>();

    bool isSpinAvailable;

    [Inject]
    public TrippyWheelAvailableSpinStateChangedDDDSignal trippyWheelAvailableSpinStateChangedDddSignal {get;set;}

    [Inject]
    public ITrippyLevelProgressModel trippyLevelProgressModel {get;set;}

    [PostConstruct]
    public void Postor()
    {
        var availableGifts = TrippyWheelSettings.GIFTS;
        // With 8 gifts each gets 0.125; AddGift can later add gifts with other rates.
        var equalRate = 1f / availableGifts.Length;
        for(int i = 0; i < availableGifts.Length; i ++)
            AddGift(availableGifts[i], equalRate);
    }

    public void AddGift(IDWheelGift idWheelGift, float rate)
    {
        giftRates.Add(new SpawnRate<IDWheelGift>(idWheelGift, rate));
        gifts.Add(idWheelGift);
    }

    public IList<IDWheelGift> GetGifts()
    {
        return gifts;
    }

    public IDWheelGift ChooseGiftByRate()
    {
        return RandomUtil.ChooseByRate<IDWheelGift>(giftRates);
    }

    public bool IsWheelLocked()
    {
        // The wheel stays locked until progress reaches level 26.
        return trippyLevelProgressModel.CtpLevelNumber < 26;
    }

    public bool IsSpinAvailable()
    {
        return isSpinAvailable;
    }

    public void SetSpinAvailable(bool isAvailable)
    {
        isSpinAvailable = isAvailable;
        // Dispatches even when the value is unchanged, so listeners recompute on every call.
        trippyWheelAvailableSpinStateChangedDddSignal.Dispatch();
    }

}
