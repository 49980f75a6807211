/// <summary>
/// A switch that allows or disallows magic tools, with a query.
/// </summary>
public interface IMTsAllower {

    bool AreMTsAllowed ();
    void AllowMTs ();
    void DeAllowMTs ();

}
