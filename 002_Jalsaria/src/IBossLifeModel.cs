/// <summary>
/// Holds a boss's initial life and its current life, which inflictDamage lowers. It also holds
/// number and color armor, and offers a death check and a test refill.
/// </summary>
public interface IBossLifeModel {

    void setInitialBossLife (float InitialBossLife);
    float getCurrentBossLifeValue();
    float getInitialBossLifeValue();

    void setBossNumberArmor (int numberArmor);
    int getBossNumberArmor ();

    void setBossColorArmor (GameColors[] ColorArmor);
    GameColors[] getBossColorArmor ();

    void inflictDamage (float damageToInflict);
    bool IsDead ();

    void TestRefillBossLife ();
}
