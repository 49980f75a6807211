/*
 * Pairs a user with a score; CompareTo orders ascending by score, e.g. 5 against 3 returns 2.
 */
using System;
using UnityEngine;


public class UserScore : IComparable<UserScore>
{
	public FbUser User { get; set; }

	public int Score { get; set; }

	public UserScore(int score, FbUser user)
	{
		User = user;
		Score = score;
	}

	public int CompareTo(UserScore other)
	{
		return Score - other.Score;
	}
}
