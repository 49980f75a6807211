using System.Collections.Generic;

/// <summary>
/// The wheel: its gifts and their odds, whether it is locked and whether a spin is available.
/// </summary>
public interface ITrippyWheelModel
{
    void AddGift(IDWheelGift idWheelGift, float rate);

    IList<IDWheelGift> GetGifts();

    IDWheelGift ChooseGiftByRate();

    bool IsWheelLocked();

    bool IsSpinAvailable();

    void SetSpinAvailable(bool isAvailable);
}
