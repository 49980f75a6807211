using System.Collections.Generic;

/// <summary>
/// Stores friends' progress keyed by string id and returns either one friend's data or all friends'
/// scores for a level.
/// </summary>
public interface IFbFriendsProgressModel {

    void SetFbFriendsProgress(Dictionary<string, TrippyUserData> friendsProgress);

    TrippyUserData GetFbFriendProgress(string id);

    Dictionary<string, int> GetFriendsScores(int levelNumber);

}
