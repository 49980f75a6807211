/// <summary>
/// Boss life for display: initial and current life, current life as a percentage, damage, and a
/// death check.
/// </summary>
public interface IGraphicBossLifeModel {

    void SetInitialBossLife (float initialBossLife);
    float GetCurrentBossLifeValue ();
    float GetCurrentBossLifePercentageValue ();
    float GetInitialBossLifeValue ();
    void InflictDamage (float damageToInflict);
    bool isBossDied ();
}
