/*
 * Shows one pending alliance request and sends the player's approval or refusal to the server.
 * After either request succeeds, the parent content removes the entry and rebuilds its page.
 * SetData must run first, since both buttons read the stored dto and parent.
 */
using UnityEngine;
using com.obrevel.xy.modules.guild.dto;
using com.obrevel.xy.services;

public class GuildApprovalAllianceCell : MonoBehaviour
{
    public UILabel nameLbl;

    public UILabel tipsLbl;

    public UIButton okBtn;

    private SimpleGuildDto _dto;

    private ApprovalAlliancesContent _parents;

    public void SetData(SimpleGuildDto dto, ApprovalAlliancesContent parents)
    {
        NGUITools.SetActive(gameObject, true);
        tipsLbl.text = I18nMessagesManager.gettext("申请结盟");
        _dto = dto;
        nameLbl.text = AppUtils.toText(I18nMessagesManager.gettext("[549686]{}[-] [FFFFFF]({}级[-])"),
            dto.guildName, dto.grade.ToString());
        _parents = parents;
        // When the alliance limit is reached the agree button is hidden, leaving only refusal.
        NGUITools.SetActiveSelf(okBtn.gameObject, !GuildModel.Instance.isAllianceFull());
    }

    public void Hide()
    {
        NGUITools.SetActive(gameObject, false);
    }

    private void OnAgreeBtn()
    {
        ServiceRequestAction.requestServer(
                GuildService.approvalAlliance(true, _dto.guildId),
                I18nMessagesManager.gettext("同意"), delegate(cn.gecko.broadcast.GeneralResponse e)
                {
                    TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("和{}结盟成功"), _dto.guildName));
                    // This re-runs the parent's Show, which may refill this same cell with another
                    // entry. Nothing after this call should rely on _dto.
                    _parents.removeApprovalAlliance(_dto);
                }
          );
    }

    private void OnRefuseBtn()
    {
        ServiceRequestAction.requestServer(
               GuildService.approvalAlliance(false, _dto.guildId),
               I18nMessagesManager.gettext("拒绝"), delegate (cn.gecko.broadcast.GeneralResponse e)
               {
                   TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("拒绝{}的结盟申请"), _dto.guildName));
                   _parents.removeApprovalAlliance(_dto);
               }
         );
    }
}
