/*
 * Holds the six management actions for one guild member and carries out the chosen one. On first
 * use, Open stores the member and creates cells for types 1 to 6. On later opens it clears the
 * selection and recomputes every cell for the new member. OnOkBtn finds the selected cell and
 * calls the matching GuildModel method.
 */
using UnityEngine;

using System.Reflection;
using System.Collections.Generic;
using com.obrevel.xy.modules.guild.data;
using com.obrevel.xy.modules.guild.dto;

public class GuildOptPanel : MonoBehaviour
{    
    public UIGrid optList;   
    private GameObject prefab;
    private List<GuildOptCell> _optCellList;
    private GuildPlayerDto _player;

    private void Awake()
    {
        if (prefab == null)
        {
            prefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabGuildContent/Cell/OptCell") as GameObject;
        }
    }

    void Start()
    {

    }

    private void AddOptCell(int type)
    {
        if (prefab == null)
        {
            return;
        }
        GameObject item = NGUITools.AddChild(optList.gameObject, prefab);
        GuildOptCell gcell = item.GetComponent<GuildOptCell>();
        _optCellList.Add(gcell);
        gcell.setOpt(type, this);
    }

    public void handleGuildOptClick()
    {
        if (_optCellList != null)
        {
            for (int i = 0; i < _optCellList.Count; i++)
            {
                _optCellList[i].setSelect(false);
            }
        }
    }

    private void handleSetOptType()
    {
        if (_optCellList != null)
        {
            for (int i = 0; i < _optCellList.Count; i++)
            {
                // Index plus one reproduces the types 1 to 6 assigned in creation order. Each cell
                // keeps its action, and only its label and clickable state change.
                _optCellList[i].setOpt(i + 1);
            }
        }
    }

    public GuildPlayerDto getPlayer()
    {
        return _player;
    }

    public void Open(GuildPlayerDto player)
    {
        // Set before any cell is built or refreshed, because setOpt reads the member through
        // getPlayer.
        _player = player;
        if (_optCellList == null)
        {
            _optCellList = new List<GuildOptCell>();
            AddOptCell(1);
            AddOptCell(2);
            AddOptCell(3);
            AddOptCell(4);
            AddOptCell(5);
            AddOptCell(6);
        }
        else
        {
            handleGuildOptClick();
            handleSetOptType();
        }
        NGUITools.SetActive(gameObject, true);
    }

    public void Close()
    {
        NGUITools.SetActive(gameObject, false);
    }

    void OnOkBtn()
    {
        // Type 1 transfers leadership, 6 expels, and 2 to 5 appoint the member to the position
        // with that number. Only the first selected cell is acted on, and with none selected a red
        // tip is shown instead.
        for (int i = 0; i < _optCellList.Count; i++)
        {
            if (_optCellList[i].isSelect())
            {
                GuildOptCell opt = _optCellList[i];
                int type = opt.getType();
                if (type == 1)
                {
                    GuildModel.Instance.transferBoss(_player);

                }
                else if (type == 6)
                {
                    GuildModel.Instance.expel(_player);
                }
                else
                {
                    GuildModel.Instance.appointPosition(_player, type);
                }
                Close();
                return;
            }
        }
        TipManager.AddRedTip(I18nMessagesManager.gettext("请选择功能"));
    }

    void OnCancelBtn()
    {
        Close();
    }
}
