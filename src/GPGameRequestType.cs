/*
 * Game request kinds numbered from 1; since no member is 0, default(GPGameRequestType) has no
 * name.
 */
using UnityEngine; using System.Collections.Generic; using System.Linq; using System.Text; using System;
public enum GPGameRequestType
{
	TYPE_GIFT = 1,
	TYPE_WISH = 2
}
