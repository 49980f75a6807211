/// <summary>
/// Something that can be given for free.
/// </summary>
public interface IGiftable {

	IDStit GetID();

	void Gift();
}
