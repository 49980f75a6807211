/// <summary>
/// Sound-effect marker; PlayAsOneShot selects AudioSource.PlayOneShot over Play for this source.
/// </summary>
public class SoundFx : SoundIdentifierGO
{
    public SoundFx()
    {
    }

    public bool PlayAsOneShot;
}
