/// <summary>
/// Filters the boxes a boss power may hit and applies a hit to one box.
/// </summary>
public interface IBossPowerRule {



    IDBoxes[] GetValidBoxesToHit (IDBoxes[] targetBoxeses);
    bool CanHitBoxWithoutBenefit (IDBoxes boxId);
    void HitBox(IDBoxes boxId);

}
