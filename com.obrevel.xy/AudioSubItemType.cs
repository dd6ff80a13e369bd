/*
 * Declares a two-value enum: Clip is 0 and the default, Item is 1.
 */
using UnityEngine;

public enum AudioSubItemType {
	Clip,
	Item,
}
