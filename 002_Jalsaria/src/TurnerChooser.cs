/// <summary>
/// Returns PLAYER by default; setTurner overrides it for exactly one getTurner call, last call
/// winning, so setTurner(BOSS) followed by two getTurner calls gives BOSS, then PLAYER.
/// </summary>
public class TurnerChooser : ITurnerChooser {

  //ok, chiamata dai comandi

  public IDTurner getTurner() {
    if (!somethingExternalChangedTurner) {
      idTurner = IDTurner.PLAYER;
    } else {
      somethingExternalChangedTurner = false;
    }
    return idTurner;
  }

  // SCRIPTS RIFORNITORI
  public void setTurner(IDTurner idTurner) {
    somethingExternalChangedTurner = true;
    this.idTurner = idTurner;
  }

  [PostConstruct]
  public void Postor() {
    idTurner = IDTurner.PLAYER;
    somethingExternalChangedTurner = false;
  }

  private IDTurner idTurner;
  private bool somethingExternalChangedTurner;
}
