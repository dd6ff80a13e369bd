/*
 * Passes each join-approval entry, the GuildApprovalPlayerDto itself, straight to
 * GuildModel.Instance.addApprovalPlayer, with no filtering or tip added here.
 */
using System;
using com.obrevel.xy.modules.guild.dto;
/// <summary>
/// 通知：入会审批
/// </summary>
public class GuildApprovalPlayerDtoListener : BaseDtoListener {
    public GuildApprovalPlayerDtoListener() { }

    protected override Type getDtoClass() {
        return typeof(GuildApprovalPlayerDto);
    }

    public override void process(object dto) {
        GuildApprovalPlayerDto notify = dto as GuildApprovalPlayerDto;

        GuildModel.Instance.addApprovalPlayer(notify);
    }
}
