/*
 * Holds friends' progress keyed by user id, as passed in by the friends syncher, and answers
 * lookups from it. Until SetFbFriendsProgress is called, lookups return null or an empty
 * dictionary instead of failing. The dictionary is stored by reference, so later changes the
 * caller makes to it show up here. Score and ctp queries build a new dictionary on each call,
 * keyed by each entry's Id.
 */
using System.Collections.Generic;

public class FbFriendsProgressModel : IFbFriendsProgressModel
{
    private Dictionary<string, TrippyUserData> friendsProgress;

    /// <summary>
    /// Becomes true only through SetFbFriendsProgress. It lets the queries tell a model that was
    /// never set apart from one set with no friends.
    /// </summary>
    private bool initialized;

    public void SetFbFriendsProgress(Dictionary<string, TrippyUserData> friendsProgress)
    {
        if (friendsProgress == null)
        {
            throw new System.ArgumentNullException("friendsProgress", "E' stato passato un dizionario nullo al model FbFriendsProgress, non deve succedere");
        }

        this.friendsProgress = friendsProgress;
        initialized = true;
    }

    public TrippyUserData GetFbFriendProgress(string id)
    {
        TrippyUserData result = null;
        if (initialized && friendsProgress.ContainsKey(id))
        {
            result = friendsProgress[id];
        }

        return result;
    }

    public Dictionary<string, int> GetFriendsScores(int levelNumber)
    {
        var scores = new Dictionary<string, int>();
        if (initialized)
        {
            foreach (var friendProgress in friendsProgress.Values)
            {
                //escludo punteggi dei livelli cui l'amico non è arrivato
                if (friendProgress.Progress.Count >= levelNumber)
                {
                    // levelNumber is one-based against a zero-based list: level 3 reads index 2
                    // and needs at least three entries, so a friend with only two completed levels
                    // is left out.
                    scores.Add(friendProgress.Id, friendProgress.Progress[levelNumber - 1].Score);
                }
            }
        }

        return scores;
    }

    public Dictionary<string, int> GetFriendsCtp()
    {
        var ids2Ctps = new Dictionary<string, int>();

        if (initialized)
        {
            foreach (var friendProgress in friendsProgress.Values)
            {
                // Adds every friend whatever their progress. Dictionary.Add throws if two entries
                // share an Id.
                ids2Ctps.Add(friendProgress.Id, friendProgress.Ctp);
            }
        }
        return ids2Ctps;
    }
}
