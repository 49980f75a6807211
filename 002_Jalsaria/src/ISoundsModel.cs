/// <summary>
/// A sound setting that is on or off, kept on disk.
/// </summary>
public interface ISoundsModel {

    void SetVolumeOn();
    void SetVolumeOff();
    bool IsVolumeOn();
}
