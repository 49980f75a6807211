/// <summary>
/// Holds one on/off flag for magic-tool spawning, starting in the allowed state.
/// </summary>
class MTsAllower : IMTsAllower
{
    private bool allow = true;

    public bool AreMTsAllowed()
    {
        return allow;
    }
    public void AllowMTs()
    {
        this.allow = true;
    }
        
    public void DeAllowMTs()
    {
        this.allow = false;
    }
}
