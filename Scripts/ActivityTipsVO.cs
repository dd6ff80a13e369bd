/*
 * Plain data for one tip, filled by the JSON parser.
 */
using UnityEngine;

public class ActivityTipsVO
{
	public string iconImg;
	public string contentTitle;
	public string contentDes;
	public string contentImg;
	public string activityDate;
	public string servers;
}
