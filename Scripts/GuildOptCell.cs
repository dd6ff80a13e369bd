/*
 * Shows one management action inside GuildOptPanel and decides whether the viewer may use it on
 * the panel's current member. setOpt maps a type from 1 to 6 to a label and a clickable flag. It
 * uses the viewer's position, the target's position, and the per-position counts and limits from
 * GuildModel and DataCache. Cells that can't be clicked get their collider disabled and a muted
 * text colour. Selection is shown by selectBg, and each click goes through the panel so at most
 * one cell is selected at a time.
 */
using UnityEngine;
using com.obrevel.xy.modules.guild.data;
using com.obrevel.xy.modules.guild.dto;

public class GuildOptCell : MonoBehaviour
{
    public UILabel optlbl;
    public UISprite selectBg;

    private GuildOptPanel _parents;
    private BoxCollider optBox;
    private int _type;

    void Start()
    {
        NGUITools.SetActive(selectBg.gameObject, false);
    }

    public void setOpt(int type, GuildOptPanel parents)
    {
        _parents = parents;
        setOpt(type);
    }

    /// <summary>
    /// This overload relies on _parents having been set by an earlier two-argument call, because
    /// cases 1 to 5 read the panel's player.
    /// </summary>
    public void setOpt(int type)
    {
        bool clickable = false;
        string txt;
        GuildPosition gp;
        GuildPosition selfGp = GuildModel.Instance.getSelf().playerPosition;
        int count = 0; // 人数
        _type = type;
        switch (type)
        {
            case 1:
                gp = DataCache.getDtoByCls<GuildPosition>(1);
                txt = AppUtils.toText(I18nMessagesManager.gettext("转让{}"), new object[] { gp.name });
                // Handing over leadership requires the viewer to be boss and the target to hold
                // position 2.
                clickable = GuildModel.Instance.isBoss() && _parents.getPlayer().position == 2;
                break;
            case 2:
                gp = DataCache.getDtoByCls<GuildPosition>(2);
                count = GuildModel.Instance.getPositionPlayerCount(2);

                txt = AppUtils.toText(I18nMessagesManager.gettext("提升为{} ({}/{})"), new object[] { gp.name, count.ToString(), gp.playersLimit.ToString() });
                // Example: a boss promoting a member at position 4 while 2 of 3 slots are taken
                // gets true, since 4 is not 2, 2 < 4 and 2 < 3. With 3 of 3 slots taken, the
                // option is greyed out.
                clickable = GuildModel.Instance.isBoss() && _parents.getPlayer().position != 2 && gp.id < _parents.getPlayer().position && count < gp.playersLimit;
                break;
            case 3:
                gp = DataCache.getDtoByCls<GuildPosition>(3);
                count = GuildModel.Instance.getPositionPlayerCount(3);

                // The first wording is used when the target's position number is below 3, the
                // second otherwise; only the text differs between them.
                if (_parents.getPlayer().position < 3)
                {
                    txt = AppUtils.toText(I18nMessagesManager.gettext("下降为{} ({}/{})"), new object[] { gp.name, count.ToString(), gp.playersLimit.ToString() });
                }
                else
                {
                    txt = AppUtils.toText(I18nMessagesManager.gettext("提升为{} ({}/{})"), new object[] { gp.name, count.ToString(), gp.playersLimit.ToString() });
                }
                // Requires the appoint right, a target not already at 3, a viewer whose own
                // position id is smaller than the target's position, and a free slot. A missing
                // viewer position makes the option unclickable.
                clickable = selfGp != null ? selfGp.isAppointPosition == 1 && _parents.getPlayer().position != 3 && (selfGp.id < _parents.getPlayer().position) && (count < gp.playersLimit) : false;
                break;
            case 4:
                gp = DataCache.getDtoByCls<GuildPosition>(4);
                count = GuildModel.Instance.getPositionPlayerCount(4);

                if (_parents.getPlayer().position < 4)
                {
                    txt = AppUtils.toText(I18nMessagesManager.gettext("下降为{} ({}/{})"), new object[] { gp.name, count.ToString(), gp.playersLimit.ToString() });
                }
                else
                {
                    txt = AppUtils.toText(I18nMessagesManager.gettext("提升为{} ({}/{})"), new object[] { gp.name, count.ToString(), gp.playersLimit.ToString() });
                }
                clickable = selfGp != null ? selfGp.isAppointPosition == 1 && _parents.getPlayer().position != 4 && (selfGp.id < _parents.getPlayer().position) && (count < gp.playersLimit) : false;
                break;
            case 5:
                txt = I18nMessagesManager.gettext("转为帮众");
                // Unlike types 3 and 4, no count or limit is checked here.
                clickable = selfGp != null ? selfGp.isAppointPosition == 1 && _parents.getPlayer().position != 5 && (selfGp.id < _parents.getPlayer().position) : false;
                break;
            case 6:
                txt = I18nMessagesManager.gettext("请离帮会");
                // Depends only on the viewer's expel right; the target's position is not checked
                // here.
                clickable = selfGp != null ? selfGp.isExpel == 1 : false;
                break;

            default:
                txt = string.Empty;
                break;
        }
        // The collider is looked up on every call. Disabling it stops the cell from receiving
        // clicks, and the label is then tinted a8b2ba.
        optBox = this.GetComponent<BoxCollider>();
        optBox.enabled = clickable;
        if (clickable)
        {
            optlbl.text = txt;
        }
        else
        {
            optlbl.text = AppUtils.createColorText(txt, "a8b2ba");
        }
    }

    public int getType()
    {
        return _type;
    }

    public bool isSelect()
    {
        return NGUITools.GetActive(selectBg.gameObject);
    }

    public void setSelect(bool b)
    {
        NGUITools.SetActive(selectBg.gameObject, b);
    }

    /// <summary>
    /// The panel clears every selection, including this one, before the toggle reads it. The toggle
    /// therefore always turns this cell on, and a second click keeps it selected.
    /// </summary>
    void OnClick()
    {
        _parents.handleGuildOptClick();
        NGUITools.SetActive(selectBg.gameObject, !NGUITools.GetActive(selectBg.gameObject));
    }
}
