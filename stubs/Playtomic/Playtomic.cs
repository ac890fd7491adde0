// A small replacement for the parts of the Playtomic SDK that the game's award records use,
// written from those callers. No server is called.
using System;
using System.Collections.Generic;

/// <summary>A record's fields by key.</summary>
public class PDictionary : Dictionary<string, object>
{
	/// <summary>null when the key is absent.</summary>
	protected string GetString(string key) { return ContainsKey(key) ? (string)this[key] : null; }

	/// <summary>0 when the key is absent.</summary>
	protected long GetLong(string key) { return ContainsKey(key) ? Convert.ToInt64(this[key]) : 0; }

	protected void SetProperty(string key, object value) { this[key] = value; }
}

public class PlayerAchievement : PDictionary
{
	public PlayerAchievement(Dictionary<string, object> data)
	{
		foreach (var pair in data) this[pair.Key] = pair.Value;
	}
}

public class ServerException : Exception
{
	public ServerException(string message, Exception inner) : base(message, inner)
	{
	}
}
