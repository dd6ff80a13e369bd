/*
 * Holds the numeric id MyTabBar uses to order tab items.
 */
using UnityEngine;

public class SortableTableItem : MonoBehaviour
{
    public int itemId;
}
