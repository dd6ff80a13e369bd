/*
 * Holds the tips parsed from one server reply, in reply order.
 */
using System.Collections.Generic;

public class ActivityTipsMessageList
{
	public List<ActivityTipsVO> list;
}
