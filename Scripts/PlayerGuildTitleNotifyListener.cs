/*
 * Applies a guild title change carried by GuildTitleNofity. When otType is 1 and the notify is for
 * the local player, a tip shows the guild name and position. Any cached same-scene record for that
 * player then gets the new guild id, name and position. Finally, both the title store and the
 * title bubble callback receive the change.
 */
using System;
using com.obrevel.xy.modules.player.dto;

public class PlayerGuildTitleNotifyListener: BaseDtoListener {


    public PlayerGuildTitleNotifyListener() {
    }

    protected override Type getDtoClass () {
        return typeof (GuildTitleNofity);
    }

    public override void process (object dto) {
        GuildTitleNofity notify = dto as GuildTitleNofity;
        if (notify.otType == 1 &&  notify.playerId == PlayerModel.Instance.GetPlayerId()  )  
        {
            if (notify != null && notify.title != null && notify.title.name != null) {
                TipManager.AddGreenTip(I18nMessagesManager.gettext("获得新称号：【") + notify.guildName +I18nMessagesManager.gettext("帮")+ notify.playerPosition.name +  I18nMessagesManager.gettext("】") );
            }
        }
        // Players absent from the world model give null here and are skipped.
        SimpleXYPlayerDto player = WorldManager.Instance.getWorldModel().GetSimpleXYPlayerDto(notify.playerId);
        if (player != null) {
           player.guildId = notify.guildId;
           player.guildName = notify.guildName;
           player.position = notify.position;
        }
        PlayerModel.Instance.UpdatePlayerTitle(notify.playerId, notify.title, notify.otType);

        //改变该玩家称号弹泡泡提示message
        PlayerModel.Instance.ChangeTitleDelegate(notify.playerId,notify.title,notify.otType);
    }

}
