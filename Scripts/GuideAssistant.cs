/*
 * Shows level-triggered helper popups one at a time. GuideAssistantManager, a singleton, loads
 * helper profiles in Setup. At start and on each level-up it picks the helpers for a grade, sorts
 * them by type, queues those still under their show limit and spawns one prefab under the UI
 * anchor. BaseGuideAssistant fills the popup labels and keeps its frame hidden until the main UI
 * object is active. Closing or clicking the popup calls ProcessAssistantMessage, which clears the
 * busy flag, may start a guide action and shows the next queued helper.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules.player.data;

public class BaseGuideAssistant : MonoBehaviour
{
    public LittleHelper _info;

    private UILabel _title;
    private UILabel _tips;
    private UILabel _content;
    private Transform _UIFrame;
    
    private bool isPlaying = false;
    private bool isFinish  = false;

    /// <summary>
    /// The manager calls this right after spawning the prefab, so _info and the labels are set
    /// before the first LateUpdate reads them. The frame is hidden at the end so the popup appears
    /// only once LateUpdate sees the main UI.
    /// </summary>
    public void Init(LittleHelper info)
    {
        _info = info;
        _UIFrame = transform.Find("UIFrame");

        _title  = transform.Find("UIFrame/Text/Title").GetComponent<UILabel>();
        _tips     = transform.Find("UIFrame/Text/Tips").GetComponent<UILabel>();
        _content = transform.Find("UIFrame/Text/Content").GetComponent<UILabel>();
        _title.text = info.subject;
        _tips.text  = info.tip;
        _content.text = info.description;
        
        // Type picks the title colour; types other than 1 to 4 keep the prefab's own colour.
        switch (info.type)
        {
            case 1:
                _title.color = NGUIMath.HexToColor(0x8DC396FF);
                break;
            case 2:
                _title.color = NGUIMath.HexToColor(0xF0CD44FF);
                break;
            case 3:
                _title.color = NGUIMath.HexToColor(0xFF4B4BFF);
                break;
            case 4:
                _title.color = NGUIMath.HexToColor(0x4CADFFFF);
                break;
        }
        _UIFrame.gameObject.SetActive(false);
    }

    /// <summary>
    /// isPlaying latches true the first frame the main UI object is active, and isFinish makes the
    /// block run once. A forced helper also points the guide arrow at itself and drops any NPC path
    /// the hero is currently following.
    /// </summary>
    private void LateUpdate()
    {
        if (NGUITools.GetActive(UIManager.Instance.GetMainUIObj()))
        {
            isPlaying = true;
        }
        if (isPlaying && !isFinish)
        {
            _UIFrame.gameObject.SetActive(true);
            if (_info.force)
            {
                PointToGameObject.Instance.PointTo(
                            gameObject, null, null, null,
                            I18nMessagesManager.gettext("点击小助手引导"),
                            0,
                            50,
                            true,
                            false,
                            GuideTipDirection.Auto,
                            5);
                if (MissionGuidePathFinder.Instance.IsPathFinding(WorldManager.Instance.GetHeroView().transform.position))
                {
                    MissionGuidePathFinder.Instance.ClearNpcPath();
                }
            }
            isFinish = true;
        }
    }


    /// <summary>
    /// Forced helpers cannot be dismissed here; a dismissal reports needGuide false, so no guide
    /// action runs and only the next helper is shown.
    /// </summary>
    void OnClose()
    {
        if(!_info.force)
        {
            GuideAssistantManager.Instance.ProcessAssistantMessage(_info, false);
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Type 4 notices ignore text clicks; other types report needGuide true before the popup is
    /// destroyed.
    /// </summary>
    void OnClickText()
    {
        if (_info.type != 4)
        {
            GuideAssistantManager.Instance.ProcessAssistantMessage(_info, true);
            Destroy(gameObject);
        }
    }
}

public class GuideAssistantManager
{
    /// <summary>
    /// Created eagerly, but every collection field stays null until Setup runs.
    /// </summary>
    private static readonly GuideAssistantManager instance = new GuideAssistantManager();
    public static GuideAssistantManager Instance
    {
        get { return instance; }
    }

    const string assistPrefabPath = "Prefabs/Guide/";

    GameObject                  m_anchor;
    GameObject                  m_curGO;
    BaseGuideAssistant          m_curAssistant;
    Queue<LittleHelper>         displayQueue;
    List<LittleHelper>          profileList;
    /// <summary>
    /// Maps helper id to how many times it has been shown; saved with SaveLocalShowTimePrefs.
    /// </summary>
    Dictionary<int, int>        showtimeDic;

    /// <summary>
    /// True while a popup is on screen; PlayNextAssistant does nothing until it is cleared.
    /// </summary>
    private bool isExisitAssist = false;

    /// <summary>
    /// The dictionary must exist before LoadLocalShowTimePrefs fills it. The first UpdateInfo call
    /// passes firstEnter true, so it may fall back to lower levels.
    /// </summary>
    public void Setup()
    {
        m_anchor    = UIManager.Instance.GetGuidAssistantAnchor();

        profileList = DataCache.getArrayByCls<LittleHelper>();
        
        displayQueue = new Queue<LittleHelper>();

        showtimeDic = new Dictionary<int, int>();

        LoadLocalShowTimePrefs();

        PlayerModel.Instance.OnPlayerUpgrade += OnHeroLevelUp;
        UpdateInfo(PlayerModel.Instance.GetPlayer().grade, true);
        
    }

    /// <summary>
    /// Parses records like "7,2;9,1" into {7:2, 9:1}; a repeated id keeps the last count. An empty
    /// or missing string loads nothing, but a malformed record makes Int32.Parse throw.
    /// </summary>
    public void LoadLocalShowTimePrefs()
    {
        string  result = AppUtils.LoadLocalString("AssistantShowTime");
        if (!string.IsNullOrEmpty(result))
        {
            var records = result.Split(';');
            foreach(var i in records)
            {
                var kvs = i.Split(',');
                var key = Int32.Parse(kvs[0]);
                var val = Int32.Parse(kvs[1]);
                showtimeDic[key] = val;
            }
        }
    }

    /// <summary>
    /// Writes the same "id,count;id,count" form that LoadLocalShowTimePrefs reads; an empty
    /// dictionary saves an empty string.
    /// </summary>
    public void SaveLocalShowTimePrefs()
    {
        string result = string.Empty;
        string delimeter = ";";
        List<string> strList = new List<string>();
        foreach(var i in showtimeDic)
        {
            strList.Add(i.Key + "," + i.Value);
        }
        result = string.Join(delimeter, strList.ToArray());
        AppUtils.SaveLocalString("AssistantShowTime", result);
    }

    public void OnHeroLevelUp(com.obrevel.xy.modules.player.dto.XYPlayerDto dto)
    {
        int level = dto.grade;
        UpdateInfo(level, false);
    }

    /// <summary>
    /// Returns null rather than an empty list when no profile matches, and both UpdateInfo branches
    /// test for null.
    /// </summary>
    private List<LittleHelper> GetHelperWithLevel(int level)
    {
        List<LittleHelper> list = null;
        foreach(var i in profileList)
        {
            if(i.grade == level)
            {
                if (list == null) list = new List<LittleHelper>();
                list.Add(i);
            }
        }
        return list;
    }

    /// <summary>
    /// A new batch replaces whatever is showing: the current popup is destroyed and the queue
    /// emptied first. With onlyTip set, only type 4 notices are queued.
    /// </summary>
    private void AddListToPlayer(List<LittleHelper> list, bool onlyTip)
    {
        CleanPlayQueue();
        list.Sort(SortByType);
        foreach (var info in list)
        {
            if(onlyTip)
            {
                if(info.type == 4)
                {
                    AddHelperToPlayer(info);
                }
            }
            else
            {
                AddHelperToPlayer(info);
            }
        }
    }

    /// <summary>
    /// Orders by ascending type, so type 1 helpers queue before type 4 notices; for example, 1 - 4
    /// = -3 puts the type 1 helper first.
    /// </summary>
    private int SortByType(LittleHelper a, LittleHelper b)
    {
        return a.type - b.type;
    }

    /// <summary>
    /// 加入显示队列，并检查是否达到显示次数。
    /// </summary>
    private void AddHelperToPlayer(LittleHelper helper)
    {
        if(GetHelperShowtime(helper) < helper.times || helper.times == 0)
        {
            // times 0 means unlimited. With times 3 and a stored count of 3, the helper is
            // skipped.
            displayQueue.Enqueue(helper);
        }
        // Runs after every add, but only the first add spawns a popup, because the spawn sets the
        // busy flag.
        PlayNextAssistant();
    }

    private void CleanPlayQueue()
    {
        isExisitAssist = false;
        GameObject.Destroy(m_curGO);
        displayQueue.Clear();
    }

    private int GetHelperShowtime(LittleHelper helper)
    {
        if(showtimeDic.ContainsKey(helper.id))
        {
            return showtimeDic[helper.id];
        }
        return 0;
    }

    public void UpdateInfo(int level, bool firstEnter)
    {
        if(firstEnter)
        {
            // Checks the current level and up to four lower ones, never below 1, and uses the
            // first level that has helpers. For example, at level 12 with helpers only at 10, the
            // list for 10 is passed with onlyTip true, so only its type 4 notices show.
            for (int i = level; i > 0 && i > level - 5; --i)
            {
                var val = GetHelperWithLevel(i);
                if(val != null)
                {
                    AddListToPlayer(val, i != level);
                    return;
                }
            }
        }
        else
        {
            var val = GetHelperWithLevel(level);
            if (val != null)
            {
                AddListToPlayer(val, false);
            }
        }
        
    }

    public void ProcessAssistantMessage(LittleHelper info, bool needGuide)
    {
        // The flag is cleared before PlayNextAssistant, otherwise the next queued helper would
        // never spawn.
        isExisitAssist = false;
        if(needGuide)
        {
            switch (info.type)
            {
                case 1:
                case 3:
                    GuideGameAction(info.id);
                    break;
                case 2:
                    ProxyPetHandbookModule.Open();
                    break;
            }
        }
        PlayNextAssistant();
    }

    /// <summary>
    /// Helper ids select an action; id 11 and unlisted ids do nothing.
    /// </summary>
    private void GuideGameAction(int id)
    {
        switch (id)
        {
            case 2:
                //宠物合成
                GuideManager.Instance.ActiveGuideOpenPetMix();
                break;
            case 3:
                ProxySingleDailyMissionContent.OpenDailyContent(ProxySingleDailyMissionContent.type_dailyMission);
                break;
            case 5:
                //开启《灵犀北斗》
                GuideManager.Instance.ActiveGuideLingXiBeiDou();
                break;
            case 8:
                //XY开启《仙器炼制》 
                GuideManager.Instance.ActiveGuideOpenRefine();
                break;
            case 9:
                ProxySingleDailyMissionContent.OpenDailyContent(ProxySingleDailyMissionContent.type_dailyMission);
                break;
            case 11:
                break;
            case 14://XY开启日常
                ProxySingleDailyMissionContent.OpenDailyContent(ProxySingleDailyMissionContent.type_dailyMission);
                break;
            case 16: //任务
                ProxySingleDailyMissionContent.OpenDailyContent(ProxySingleDailyMissionContent.type_dailyMission);
                break;
            case 19://护送;
                MissionGuidePathFinder.Instance.FindNpcWithId(
                    AppUtils.GetStaticConfigValue(1293, 0));
                break;
            case 20:
                ProxySingleDailyMissionContent.OpenDailyContent(ProxySingleDailyMissionContent.type_bossList);
                break;
            case 21:
                //自动挂机提示
                GuideManager.Instance.ActiveGuideAutoHangUp();
                break;
            case 22:
                //XY新手礼包
                GuideManager.Instance.ActiveGuideNewGuy();
                break;
            case 23:
                //XY聚宝盆
                GuideManager.Instance.ActiveGuideJuBaoPot();
                break;
            case 24:
                //XY七日登陆
                GuideManager.Instance.ActiveGuideNewGuySevenDay();
                break;
            case 25:
                //神坛装备
                GuideManager.Instance.ActiveGuideGodAltarModule();
                break;
            default:
                break;
        }
    }

    private void PlayNextAssistant()
    {
        if (isExisitAssist || displayQueue.Count == 0) return;
        LittleHelper assistInfo = displayQueue.Dequeue();
        AddGuideAssistant(assistInfo);
    }

    /// <summary>
    /// Counts a helper when it is shown, not when it is dismissed, and saves at once. Unlimited
    /// helpers (times 0) are never stored.
    /// </summary>
    private void AddHelperShowTime(LittleHelper info)
    {
        if(info.times != 0)
        {
            if(!showtimeDic.ContainsKey(info.id))
            {
                showtimeDic.Add(info.id, 0);
            }
            showtimeDic[info.id]++;
            SaveLocalShowTimePrefs();
        }
    }

    /// <summary>
    /// The busy flag is set before spawning. Type 4 uses the notice prefab and other types the
    /// generic one.
    /// </summary>
    private void AddGuideAssistant(LittleHelper info)
    {
        AddHelperShowTime(info);

        isExisitAssist = true;
        if (info.type != 4)
        {
            m_curGO     = Utility.AddChild(m_anchor, (GameObject)ResourcePoolManager.Instance.SpawnUIPrefab(assistPrefabPath + "GuideAssistantGeneric"), 100f, 120f, 5f);
        }
        else
        {
            m_curGO = Utility.AddChild(m_anchor, (GameObject)ResourcePoolManager.Instance.SpawnUIPrefab(assistPrefabPath + "GuideAssistantNotice"), 100f, 120f, 5f);
        }
        m_curAssistant  = m_curGO.GetComponent<BaseGuideAssistant>();
        m_curAssistant.Init(info);
    }
}
