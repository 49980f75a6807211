/// <summary>
/// Marker component that SoundsLoader registers as background music.
/// </summary>
public class Bgm : SoundIdentifierGO
{
    public Bgm()
    {
    }
}
