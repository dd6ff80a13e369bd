/*
 * Holds the notice entries in the single list field that JsonNoticeVOListParser reads and writes.
 */
using UnityEngine;
using System.Collections.Generic;

public class NoticeVOList
{
	public List<NoticeVO> list;
}
