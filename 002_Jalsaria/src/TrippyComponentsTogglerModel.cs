/// <summary>
/// Plain model holding three boolean toggles, each with a public getter and setter.
/// </summary>
public class TrippyComponentsTogglerModel : ITrippyComponentsTogglerModel
{
    public bool Dalravo { get; set; }
    public bool Facebook { get; set; }
    public bool AdsVideo { get; set; }
}
