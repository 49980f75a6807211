/*
 * Serializable user record with id and name strings, plus a nested picture whose data holds a
 * silhouette flag and a url.
 */
using System;

namespace Jalsaria.Social
{
	[Serializable]
	public class FacebookUser
	{
		public string id
		{
			get;set;
		}

		/// <summary>
		/// NonSerialized keeps the picture out of formatter serialization.
		/// </summary>
		[NonSerialized]
		public Picture picture;

		public string name
		{
			get;set;
		}

		public string first_name
		{
			get;set;
		}

		public string last_name
		{
			get;set;
		}

		public class Picture
		{
			public PictureData data
			{
				get;set;
			}
		}
		
		public class PictureData
		{
			public bool is_silhouette 
			{
				get;set;
			}
			
			public string url
			{
				get;set;
			}
		}
	}
}
