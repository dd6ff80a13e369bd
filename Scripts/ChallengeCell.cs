/*
 * Shows one opponent in a challenge list and starts a challenge when clicked. setData stores the
 * entry and controller, then fills the head sprite and either the rank, name and fighting power
 * or, while protectTime is positive, a red protection countdown. clear empties the cell, and
 * OnClick forwards to the controller only for another player who is not protected.
 */
using UnityEngine;
using com.obrevel.xy.modules.challenge.dto;
using com.obrevel.xy.modules.player.data;

public class ChallengeCell : MonoBehaviour {

    public UISprite headIcon;
    public UILabel rankingTF;
	public UILabel nameTF;
	public UILabel lvTF;
	
	private ChallengeController _controller;
	private ChallengePlayerDto _dto;

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void setData(ChallengePlayerDto dto, ChallengeController controller)
	{
        _controller = controller;
        _dto = dto;

        headIcon.gameObject.SetActive(true);
        
        if (_dto.player.gender == 0)
        {
            headIcon.spriteName = "nvzhu";
        }
        else
        {
            headIcon.spriteName = "nanzhu";
        }

        // Ranks above 100 show no rank text. For example, rank 7 shows 7 followed by the localized
        // suffix.
        if (dto.protectTime <= 0)
        {
            if (dto.rank > 100)
            {
                rankingTF.text = string.Empty;
            }
            else
            {
                rankingTF.text = dto.rank + I18nMessagesManager.gettext("名");
            }

            nameTF.text = dto.player.nickname;
            lvTF.text = "战斗力: " + dto.fighting;
        }
        else
        {
            rankingTF.text = AppUtils.createColorText(I18nMessagesManager.gettext("保护中"), "FF0000");
            // The countdown replaces the name while protection lasts.
            nameTF.text = AppUtils.createColorText(DateUtil.getTimeString(_dto.protectTime, false), "FF0000");
            lvTF.text = string.Empty;
        }
	}
	
	public void clear()
	{
        _dto = null;
        headIcon.gameObject.SetActive(false);
        rankingTF.text = string.Empty;
		nameTF.text = string.Empty;
		lvTF.text = string.Empty;
	}
	
	private void OnClick()
	{
        // Cleared cells have a null entry, so clicks on them do nothing.
        if (_dto != null && _dto.player != null)
        {
            // The player cannot challenge themselves.
            if (_dto.player.id != PlayerModel.Instance.GetPlayer().id)
            {
				if(_dto.protectTime <= 0)
				{
					_controller.start(_dto.player);
				}
				else
				{
					TipManager.AddRedTip(I18nMessagesManager.gettext("对方保护中"));
				}
            }
            else
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("不可以挑战自己"));
            }
        }
	}
}
