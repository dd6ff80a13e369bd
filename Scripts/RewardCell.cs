/*
 * Shows one activity reward row with a caption, the icon and quality frame of the first reward
 * item, and a claim button. Each setData overload records the activity and reward, then applies
 * the claim state and the item display. The first overload takes the activity's first reward and
 * its subject; the second takes a ranked reward and an optional player name. Claiming sends the
 * activity id to the server, and on reply marks the reward claimed and refreshes the main screen's
 * activity state.
 */
using UnityEngine;
using com.obrevel.xy.modules.receive.dto;
using cn.gecko.player.msg;

/**
 * 奖品item
 */
public class RewardCell : MonoBehaviour
{
	public UISprite itemQualitySprite;
	public UILabel topTipsLbl;
	public UIButton rewardBtn;
	public UILabel rewardBtnlbl;
	public UILabel rewardTipslbl;
	public GameObject rewardTipsGroup;
	public GameObject selectSprite;
	public UISprite itemSprite;
	public IconAtlasSprite iconAtlasSprite;
	
	ActivityRewardItemDto _rewardItemDto;
	ActivityDto _dto;
	private PackItemDto _itemDto;


	
	void Start ()
	{
	}
		
	void Update ()
	{
	}
	
	public void setData(ActivityDto dto)
	{
		NGUITools.SetActive(rewardTipsGroup, false);

		_dto=dto;
		topTipsLbl.text = dto.subject;
		// An activity with no rewards leaves the reward, button and icon as they were.
		if(_dto.rewardItemDto != null && _dto.rewardItemDto.Count>0)
		{
			_rewardItemDto = _dto.rewardItemDto[0];
			setReceiveState(_dto.rewardItemDto[0].receiveState);
			setRewardItem();
		}
	}
	public void setData(ActivityDto dto, ActivityRewardItemDto rewardItemDto, ActivityPlayerRankDto player)
	{
		NGUITools.SetActive(rewardTipsGroup, false);

		_dto=dto;
		// Example: rank 2 with a player gives the rank caption, then a newline and the player's
		// nickname.
		string top = AppUtils.toText(I18nMessagesManager.gettext("第{}名"),rewardItemDto.rank.ToString());
		if(player != null){
			top = top+"\n"+player.player.nickname;
		}
		topTipsLbl.text=top;
		_rewardItemDto = rewardItemDto;
	
		setReceiveState(rewardItemDto.receiveState);
		setRewardItem();
	}

	void setRewardItem()
	{
		// Only the first item id is shown, and only when both the id list and the count list are
		// non-empty.
		if (_rewardItemDto.itemId != null && _rewardItemDto.itemCount != null && _rewardItemDto.itemId.Count > 0 && _rewardItemDto.itemCount.Count > 0) {
			int id = _rewardItemDto.itemId [0];
			cn.gecko.player.data.GeneralItem item = DataCache.getDtoByCls<cn.gecko.player.data.GeneralItem> (id);
			if (iconAtlasSprite == null) {
				iconAtlasSprite = AppUtils.GetComponent<IconAtlasSprite>(itemSprite.gameObject);
			}
			if (item != null) {
				//图标
				iconAtlasSprite.UpdateIcon(item.icon);
				_itemDto = PackItemUtils.getPackitemDto(id);
				ItemTipManager.Instance.showItem(_itemDto,rewardTipslbl);

				if (item is com.obrevel.xy.modules.player.data.XYItem) {
					itemQualitySprite.gameObject.SetActive(true);
					itemQualitySprite.spriteName = "ItemQuality_" + (item as com.obrevel.xy.modules.player.data.XYItem).quality;
				} else {
					itemQualitySprite.gameObject.SetActive(false);
				}
			}
		}
	}

	void OnRewardBtn()
	{
		//0未满足 1可领取,2已领取
		if (_rewardItemDto.receiveState == 1) {
			ServiceRequestAction.requestServer (com.obrevel.xy.services.ActivityService.reward (_dto.id), I18nMessagesManager.gettext ("获得奖励"), delegate (cn.gecko.broadcast.GeneralResponse e) {
				// Runs on the server's reply and sets state 2, which also writes into the reward
				// object the cell was given, so code reading that same object sees it as claimed.
				setReceiveState(2);
				//领取活动奖励后主界面活动按钮冒泡消失
				ProxyOperatingActivitiesModule.SetActivetyViewState();
			});
		}
	}

	void setReceiveState(int state)
	{
		//0未满足 1可领取,2已领取
		if (_rewardItemDto!=null) {
			_rewardItemDto.receiveState = state;
		}

		// States 0 and 2 disable the collider and pass false to UpdateColor, while 1 enables both;
		// any value other than 0 or 1 is shown as claimed.
		if (state == 0) {
			NGUITools.SetActive(selectSprite, true);
			rewardBtnlbl.text = I18nMessagesManager.gettext("未满足");
			rewardBtn.GetComponent<BoxCollider>().enabled = false;
			rewardBtn.UpdateColor(false,true);
		} else if (state == 1) {
			NGUITools.SetActive(selectSprite, true);
			rewardBtnlbl.text = I18nMessagesManager.gettext("领取奖励");
			rewardBtn.GetComponent<BoxCollider>().enabled = true;
			rewardBtn.UpdateColor(true,true);
		} else {
			NGUITools.SetActive(selectSprite, false);
			rewardBtnlbl.text = I18nMessagesManager.gettext("已领取");
			rewardBtn.GetComponent<BoxCollider>().enabled = false;
			rewardBtn.UpdateColor(false,true);
		}
	}

	public void OnShowTips()
	{
		if (_itemDto != null && _itemDto.item != null) {
			NGUITools.SetActive(rewardTipsGroup, true);
		}
	}
	
	public void OnCloseTips()
	{
		NGUITools.SetActive(rewardTipsGroup, false);
	}
}
