using System;
using System.Collections.Generic;

/// <summary>
/// 	Representation of a Player's award from the Playtomic API.
/// </summary>
public class PlayerAward : PDictionary
{
    public PlayerAward()
    {
    }

    /// <summary>
    /// Keys are copied as they come, except "date" and "awarded", which are converted before
    /// storing so the typed getters can cast them.
    /// </summary>
    public PlayerAward(Dictionary<string, object> data)
    {
        foreach (string k in data.Keys)
        {
            switch (k)
            {
                case "date":
                    // The date value counts seconds from the Unix epoch, so 86400 lands one day
                    // after it. It must be boxed as a double, since unboxing any other numeric
                    // type throws.
                    DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0);
                    date = epoch.AddSeconds((double) data[k]);
                    break;
                case "awarded":
                    // The value must be a string-keyed dictionary. It is stored as a
                    // PlayerAchievement so the awarded getter's cast holds.
                    awarded = new PlayerAchievement((Dictionary<string, object>) data[k]);
                    break;
                default:
                    this[k] = data[k];
                    break;
            }
        }
    }

    /// <summary>
    /// 	The unique ID of the player.
    /// </summary>
    public string playerid
    {
        get { return GetString("playerid"); }
        set { SetProperty("playerid", value); }
    }

    /// <summary>
    /// 	The saved name of the player.
    /// </summary>
    public string playername
    {
        get { return GetString("playername"); }
        set { SetProperty("playername", value); }
    }

    /// <summary>
    /// 	Where the award came from.
    /// </summary>
    public string source
    {
        get { return GetString("source"); }
        set { SetProperty("source", value); }
    }

    /// <summary>
    /// 	The achievement that the award came from.
    /// </summary>
    public PlayerAchievement awarded
    {
        // Returns null when the record had no award.
        get { return ContainsKey("awarded") ? (PlayerAchievement) this["awarded"] : null; }
        private set { SetProperty("awarded", value); }
    }

    /// <summary>
    /// 	The integer value of the award.
    /// </summary>
    public long awards
    {
        get { return GetLong("awards"); }
        set { SetProperty("awards", value); }
    }

    /// <summary>
    /// 	When the award was awarded.
    /// </summary>
    public DateTime date
    {
        // With no stored date this reads as the current local time.
        get { return ContainsKey("date") ? (DateTime) this["date"] : DateTime.Now; }
        private set { SetProperty("date", value); }
    }

    /// <summary>
    /// 	A readable date of when the award was awarded.
    /// </summary>
    public string rdate
    {
        get { return GetString("rdate"); }
    }

    /// <summary>
    /// 	The rest of the fields of the player's award.
    /// </summary>
    public Dictionary<string, object> fields
    {
        // When "fields" is absent, each call returns a new empty dictionary that is never stored,
        // so adding to it is lost.
        get { return ContainsKey("fields") ? (Dictionary<string, object>) this["fields"] : new Dictionary<string, object>(); }
        set { SetProperty("fields", value); }
    }
}
