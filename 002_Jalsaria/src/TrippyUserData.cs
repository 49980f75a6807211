/*
 * Object-persistence model for one row of the trippy_user DynamoDB table. The user id is the hash
 * key, and ctp, coins, diamonds, data version and per-level scores map to the attribute names in
 * TrippyUserTableSchema. The friends syncher reads raw attribute maps by these same constants, so
 * renaming one affects both the typed load or save path and the raw parse.
 */
using Amazon.DynamoDBv2.DataModel;
using System.Collections.Generic;

[DynamoDBTable(TrippyUserTableSchema.TableName)]
public class TrippyUserData
{
    public class LevelResult
    {
        [DynamoDBProperty(TrippyUserTableSchema.Score)]
        public int Score { get; set; }

        /// <summary>
        /// A parameterless constructor lets the persistence layer create instances while loading a
        /// row.
        /// </summary>
        public LevelResult() { }

        public LevelResult(int score)
        {
            Score = score;
        }

        public override string ToString()
        {
            return "Score: " + Score;
        }
    }

    [DynamoDBHashKey(TrippyUserTableSchema.Id)]
    public string Id { get; set; }
    [DynamoDBProperty(TrippyUserTableSchema.Ctp)]
    public int Ctp { get; set; }
    [DynamoDBProperty(TrippyUserTableSchema.Diamonds)]
    public int Diamonds { get; set; }
    [DynamoDBProperty(TrippyUserTableSchema.Coins)]
    public int Coins { get; set; }

    [DynamoDBProperty(TrippyUserTableSchema.LevelProgress)]
    public List<LevelResult> Progress { get; set; }

    [DynamoDBProperty(TrippyUserTableSchema.DataVersion)]
    public int Version { get; set; }

    public override string ToString()
    {
        string progress = string.Empty;
        // Expects Progress to be set. Index 0 is printed as Level 1.
        for (int i = 0; i < Progress.Count; i++)
        {
            progress += "Level " + (i + 1) + " " + Progress[i].ToString() + '\n';
        }
        return "Id: " + Id + '\n' + "Ctp: " + Ctp + '\n' + "Coins: " + Coins + '\n' + "Diamonds: " + Diamonds + '\n' + "Data version: " + Version + '\n' + "Progress: " + progress;
    }
}

public class TrippyUserTableSchema
{
    public const string TableName = "trippy_user";
    public const string Id = "user_id";
    public const string Ctp = "ctp";
    public const string Diamonds = "diamonds_quantity";
    public const string Coins = "coins_quantity";
    public const string LevelProgress = "level_progress";
    public const string Score = "score";
    public const string DataVersion = "data_version";
}
