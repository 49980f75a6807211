/*
 * Profile of a Facebook user with a texture, settable only from inside the class. The URL
 * constructor loads the picture from the disk cache when it is there. Otherwise it returns a blank
 * 100x100 texture at once, fills it when the download finishes, and caches the download.
 */
using Jalsaria.Social;
using Jalsaria.Utility;
using UnityEngine;

public class FbUser
{
	public string Id { get; private set; }
	
	public string Name { get; private set; }

	public string FirstName { get; private set; }

	public string LastName { get; private set; }

	public Texture2D ProfilePicture { get; private set; }


	public FbUser(FacebookUser user) : this(user.id, user.name, user.first_name, user.last_name, user.picture.data.url)
	{
	}
	
	public FbUser(string id, string name, string firstName, string lastName, string pictureUrl)
	{
		Id = id;
		Name = name;
		FirstName = firstName;
		LastName = lastName;

		if (PictureCacher.IsPictureCached(Id))
		{
			// Pic is cached, load it locally
			ProfilePicture = PictureCacher.LoadCachedPicture(Id);
		}
		else
		{
			// Pic is not cached, download and cache it on disk
			ProfilePicture = new Texture2D(100, 100);
			ImageDownloader.Instance.DownloadImageFromUrl(pictureUrl, picture =>
			{
				// Pixels are copied into the texture already handed out, so holders see it update
				// in place; the download must hold exactly 100x100 pixels for SetPixels to accept
				// it.
				ProfilePicture.SetPixels(picture.GetPixels());
				ProfilePicture.Apply();
				
				PictureCacher.CachePictureOnDisk(picture, Id);
			});
		}
	}
    
	public FbUser(string id, string name, string firstName, string lastName, Texture2D picture)
	{
		Id = id;
		Name = name;
		FirstName = firstName;
		LastName = lastName;
		ProfilePicture = picture;
	}

	/// <summary>
	/// Placeholder user with fixed values and a blank 50x50 texture.
	/// </summary>
	public FbUser() : this("1", "Name Surname", "name", "Surname", new Texture2D(50, 50))
	{
	}
}
