/*
 * Internal container for a list of users, plus a paging object that carries a next string.
 */
using System.Collections.Generic;

namespace Jalsaria.Social
{
	internal class GetFriendsData
	{
		public List<FacebookUser> data
		{
			get;set;
		}

		public Paging paging
		{
			get;set;
		}
		
		public class Paging
		{
			public string next 
			{
				get;set;
			}
		}		
	}
}
