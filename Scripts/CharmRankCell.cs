/*
 * Fills one charm ranking row with the rank, nickname, level and charm, and shows the add-friend
 * button only for players who are neither the local player nor already a friend.
 */
using UnityEngine;
using com.obrevel.xy.modules.player.dto;

public class CharmRankCell : MonoBehaviour
{
    public UILabel RankLabel;
    public UILabel NameLabel;
    public UILabel LvLabel;
    public UILabel CharmLabel;
    public UIButton AddFriendBtn;

    private ShortXYPlayerDto _dto;

    /// <summary>
    /// The index is shown as given, so the caller passes the one-based rank. Calling this also
    /// reactivates a row that Hide turned off.
    /// </summary>
    public void SetData(int index, ShortXYPlayerDto dto)
    {
        _dto = dto;
        this.gameObject.SetActive(true);
        this.RankLabel.text = index.ToString();
        this.NameLabel.text = dto.nickname;
        this.LvLabel.text = "Lv" + dto.grade;
        this.CharmLabel.text = dto.charm.ToString();
        if (dto.id == PlayerModel.Instance.GetPlayerId())
        {
            NGUITools.SetActiveSelf(AddFriendBtn.gameObject, false);
        }
        else
        {
            NGUITools.SetActiveSelf(AddFriendBtn.gameObject, !FriendModel.Instance.isFriend(dto.id));
        }
    }

    public void Hide()
    {
        this.gameObject.SetActive(false);
    }

    void OnAddFriendBtn()
    {
        // The invite is sent by nickname, using the dto stored by the latest SetData.
        FriendModel.Instance.inviteByNickname(_dto.nickname);
    }
}
