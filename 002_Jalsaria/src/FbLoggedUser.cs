/*
 * Extends a Facebook user with their friends, indexed by friend id. Each constructor builds the
 * base profile first, then fills the dictionary from the raw friend records.
 */
using System.Collections.Generic;
using Jalsaria.Social;

public class FbLoggedUser : FbUser
{
	public Dictionary<string, FbUser> Friends { get; private set; }
	
	public FbLoggedUser(FacebookUser user, IList<FacebookUser> friendsList) : base(user)
	{
		SetFriends(friendsList);
	}

	public FbLoggedUser(string id, string name, string firstName, string lastName, string pictureUrl,
		IList<FacebookUser> friendsList)
		: base(id, name, firstName, lastName, pictureUrl)
	{
		SetFriends(friendsList);
	}
	
	public FbLoggedUser(string id, string name, string firstName, string lastName, UnityEngine.Texture2D texture2D,
		IList<FacebookUser> friendsList)
		: base(id, name, firstName, lastName, texture2D)
	{
		SetFriends(friendsList);
	}

	private void SetFriends(IList<FacebookUser> friends)
	{
		Friends = new Dictionary<string, FbUser>();
		for (int i = 0; i < friends.Count; i++)
		{
			// Dictionary.Add throws on a repeated id, so each friend id must appear only once in
			// the list; every friend is wrapped in a new FbUser, which starts its own picture
			// load.
			Friends.Add(friends[i].id, new FbUser(friends[i]));
		}
	}
}
