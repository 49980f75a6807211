/// <summary>
/// Something that answers toggle requests addressed to its name.
/// </summary>
public interface ITogglee {
	GOToggleeName goToggleeName { get; set; }
}
