/// <summary>
/// Activates magic tools one at a time, optionally with a spawn rate, or several at once. It can
/// deactivate one tool or all of them and reset to the default values.
/// </summary>
public interface IMagicToolsSettings  {

    void ActiveSingleMT(IDMagicTools idMt);

    void ActiveSingleMT(IDMagicTools idMt, float spawnRate);

    void ActiveMTs(params IDMagicTools[] idMts);

    void DeactiveSingleMT(IDMagicTools idMt);

    void DeactiveAllMTs();

	void ResetAsDefaultValues ();


}
