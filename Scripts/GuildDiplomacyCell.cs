/*
 * Shows one guild in the alliance search list and sets its request button's label and clickability
 * from the alliance state of both guilds. Clicking the button sends an alliance request.
 */
using UnityEngine;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.guild.dto;

/// <summary>
/// 结盟cell
/// </summary>
public class GuildDiplomacyCell : MonoBehaviour
{
    public UILabel rankLbl;
    public UILabel nameLbl;
    public UILabel lvLbl;
    public UILabel countlbl;

    public UIButton btn;

    private GuildDto _dto;

    void Start()
    {

    }

    void Update()
    {

    }

    /// <summary>
    /// 显示数据
    /// </summary>
    /// <param name="dto"></param>
    public void SetData(GuildDto dto)
    {
        NGUITools.SetActive(gameObject, true);
        _dto = dto;
        rankLbl.text = _dto.rank.ToString();
        nameLbl.text = _dto.guildName;
        lvLbl.text = _dto.grade.ToString();
        countlbl.text = _dto.players.Count + "/" + _dto.capacity;
        // The player's own guild is kept out of the list by hiding its cell right after it was
        // activated.
        if (dto.guildId == PlayerModel.Instance.getGuildId())
        {
            NGUITools.SetActiveSelf(gameObject, false);
        }
        else
        {
            NGUITools.SetActiveSelf(gameObject, true);
            // The checks below run in order and the first match wins. They test, in turn: our
            // limit reached, already allied with us, the target's alliance count at the
            // getBaseFactor limit, and a request already pending. Only if none of these apply is
            // the button enabled.
            if (GuildModel.Instance.isAllianceFull())
            {
                btn.GetComponentInChildren<UILabel>().text = "达上限";
                btn.GetComponentInChildren<BoxCollider>().enabled = false;
                return;
            }
            // A null or empty alliances list skips both the already-allied check and the
            // target-limit check.
            if (dto.alliances != null && dto.alliances.Count > 0)
            {
                for (int i = 0; i < dto.alliances.Count; i++)
                {
                    if (dto.alliances[i].guildId == GuildModel.Instance.getMyGuildInfo().guildId)
                    {
                        btn.GetComponentInChildren<UILabel>().text = "已结盟";
                        btn.GetComponentInChildren<BoxCollider>().enabled = false;
                        return;
                    }
                }

                // For example, if getBaseFactor returns 2 and the target already has two allies,
                // the button reads "已有盟友" and is disabled.
                if (dto.alliances.Count >= AppUtils.getBaseFactor(1435, 0f))
                {
                    btn.GetComponentInChildren<UILabel>().text = "已有盟友";
                    btn.GetComponentInChildren<BoxCollider>().enabled = false;
                    return;
                }
            }
            if (dto.approvalAlliances != null && dto.approvalAlliances.Count > 0)
            {
                for (int i = 0; i < dto.approvalAlliances.Count; i++)
                {
                    // This looks in the target's own pending list for a request from our guild.
                    if (dto.approvalAlliances[i].guildId == GuildModel.Instance.getMyGuildInfo().guildId)
                    {
                        btn.GetComponentInChildren<UILabel>().text = "已申请";
                        btn.GetComponentInChildren<BoxCollider>().enabled = false;
                        return;
                    }
                }
            }
            btn.GetComponentInChildren<UILabel>().text = "请求结盟";
            btn.GetComponentInChildren<BoxCollider>().enabled = true;
        }
    }

    /// <summary>
    /// 隐藏cell
    /// </summary>
    public void Hide()
    {
        NGUITools.SetActive(gameObject, false);
    }

    private void OnBtn()
    {
        // On success the button switches to the applied state locally without refetching the
        // guild. It stays that way until the next SetData.
        ServiceRequestAction.requestServer(GuildService.ally(_dto.guildId), "解除", delegate(cn.gecko.broadcast.GeneralResponse e)
        {
            TipManager.AddGreenTip("成功发送出结盟申请");
            btn.GetComponentInChildren<UILabel>().text = "已申请";
            btn.GetComponentInChildren<BoxCollider>().enabled = false;
        });
    }
}
