/*
 * Shows a rank and the rewards for that rank as one multi-line label.
 */
using UnityEngine;
using com.obrevel.xy.modules.receive.dto;
/**
 * 最受欢迎的人奖品item
 */ 
public class CharmRewardItemCell : MonoBehaviour
{
	public UILabel rankLabel;
	public UILabel itemLabel;
	
	public CharmRewardItemCell ()
	{
	}
	
	public void setData (ActivityRewardItemDto dto)
	{
		rankLabel.text = dto.rank.ToString ();
		itemLabel.text = string.Empty;
		// Ids are paired with counts by index, and ids past the end of the count list or with no
		// cached item are skipped. Only entries after the first get a leading newline; for
		// example, ids [5, 7] with counts [2] show only item 5 "x2".
		if (dto.itemId != null && dto.itemCount != null) {
			for (int i = 0; i < dto.itemId.Count; i++) {
				if (i < dto.itemCount.Count) {
					cn.gecko.player.data.GeneralItem item = DataCache.getDtoByCls<cn.gecko.player.data.GeneralItem> (dto.itemId [i]);
					if (item != null) {
						if (string.IsNullOrEmpty (itemLabel.text)) {
							itemLabel.text += item.name + " x" + dto.itemCount [i];
						} else {
							itemLabel.text += "\n" + item.name + " x" + dto.itemCount [i];
						}
					}
				}
			}
		} 
	}
}
