/*
 * Data record for one activity type, read and written by JsonActivityLogicTypeVOListParser.
 */
using UnityEngine;

public class ActivityLogicTypeVO
{
	public int id;
	public int activityTypeId;
	public string name;
	public string lable;
	public string subject;
	public string summary;
	public string prefabPath;
}
