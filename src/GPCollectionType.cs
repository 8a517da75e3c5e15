/*
 * Score collection scope as integers: 0 for all players, 1 for friends only.
 */
using UnityEngine; using System.Collections.Generic; using System.Linq; using System.Text; using System;
/// <summary>
/// The collection type define what scores to collect when building the score collection
/// </summary>
public enum GPCollectionType
{
    GLOBAL = 0,
    FRIENDS = 1
}
