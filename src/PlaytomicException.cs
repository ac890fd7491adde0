using System;
using UnityEngine;

/// <summary>
/// 	Used for exceptions that are Playtomic-related.
/// </summary>
[System.Serializable]
public class PlaytomicException : ServerException
{
    /// <summary>
    /// 	Constructs a new Exception with a custom message.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <param name="inner">The inner exception.</param>
    public PlaytomicException(string message = "", Exception inner = null)
        : base(message, inner)
    {
    }
}
