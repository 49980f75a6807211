/*
 * Names two image formats, PNG and JPG, with the enum values 0 and 1.
 */
namespace ObreMex.Utils.Storage
{
	public enum TextureEncoding
	{
		PNG,
		JPG
	}
}
