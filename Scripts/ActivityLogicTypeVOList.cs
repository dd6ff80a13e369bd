/*
 * Wraps the activity type entries in the single list field that the parser reads and writes.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActivityLogicTypeVOList
{
	public List<ActivityLogicTypeVO> list;
}
