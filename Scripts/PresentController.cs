using UnityEngine;
using cn.gecko.broadcast;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.friend.dto;

/// <summary>
/// Giving flowers to a friend (they raise the friend's charm): the number to give, from 1 to
/// MAX_COUNT, and whether yuanbao pay for the flowers the bag lacks. Giving closes the window.
/// </summary>
public class PresentController : MonoBehaviour
{
    private const int MAX_COUNT = 99;

    public UILabel nameLabel;
    public UILabel countLabel;
    public UICheckbox cashCheckbox;

    private FriendRelationDto _dto;
    private int _count = 1;

    public void Open(FriendRelationDto dto)
    {
        _dto = dto;
        nameLabel.text = dto.player.nickname;
        SetCount(1);
    }

    void OnAddBtn()
    {
        SetCount(_count + 1);
    }

    void OnSubBtn()
    {
        SetCount(_count - 1);
    }

    private void SetCount(int count)
    {
        _count = Mathf.Clamp(count, 1, MAX_COUNT);
        countLabel.text = _count.ToString();
    }

    void OnDonateBtn()
    {
        bool cash = cashCheckbox != null && cashCheckbox.isChecked;
        ServiceRequestAction.requestServer(FriendService.donate(_dto.player.id, _count, cash), I18nMessagesManager.gettext("赠送鲜花"),
            delegate(GeneralResponse e)
            {
                TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("成功赠送{}朵鲜花"), _count));
                ProxyFriendInfoModuel.ClosePresent();
            },
            delegate(ErrorResponse e)
            {
                TipManager.AddRedTip(e.message);
            });
    }

    void OnClose()
    {
        ProxyFriendInfoModuel.ClosePresent();
    }
}
