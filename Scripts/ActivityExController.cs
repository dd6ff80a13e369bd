/*
 * Shows a sorted list of activities as swipeable pages, one activity at a time, with the first
 * reward tier's items, an item image and one action button. InitView sorts the list, makes sure
 * the page group has enough pages and picks the start page; setPage, reached from InitView,
 * OnSwipe and a successful claim, redraws through showActivity. _rewardItemDto holds the shown
 * tier, and its receiveState drives the button. State 0 opens the pay module, state 1 claims from
 * the server, and any other value disables the button. setReceiveState writes the state back into
 * the tier so a later visit to that page shows it.
 */
using UnityEngine;
using cn.gecko.player.data;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.receive.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.services;
using System.Collections.Generic;

public class ActivityExController : BaseActivitesTabContentView
{
    public UILabel timelbl;
    public UILabel subjectlbl;
    public UILabel itemInfolbl;
    public UILabel itemNamelbl;
    public UIButton btn;
    public UILabel btnlbl;
    public UITexture view;
    public UIPageGroup mPageGroup;
    public UISprite titleSprite;
    public UILabel titleLbl;
    /// <summary>
    /// Same list object the caller passed in; the Sort below reorders it in place, and _currPage
    /// indexes into it.
    /// </summary>
    List<ActivityDto> _activities;
    ActivityRewardItemDto _rewardItemDto;
    int _currPage;
    int _showItemId;

    void Awake(){
        btnlbl.text = I18nMessagesManager.gettext("充值");
    }

    public override void InitView(ActivityLogicTypeVO logicType, System.Collections.Generic.List<ActivityDto> activities)
    {
        ActivityDto dto = null;
        timelbl.text = string.Empty;
        titleSprite.gameObject.SetActive(false);
        // Reset so the item image stays hidden unless showActivity finds a reward item to show.
        _showItemId = 0;
        NGUITools.SetActive(view.gameObject, false);
        titleLbl.text = logicType.name;
        if (activities != null && activities.Count > 0)
        {
            _activities = activities;
            // Ascending by id, so pages follow id order: ids 12, 5, 9 become pages 0, 1, 2 holding
            // 5, 9, 12. The time label uses the lowest id's reward period.
            _activities.Sort(ActivityCompare);
            dto = _activities[0];
            timelbl.text = AppUtils.toText(I18nMessagesManager.gettext("活动时间: {} 至 {}"), DateUtil.getActivityDate(dto.rewardBeginTime), DateUtil.getActivityDate(dto.rewardEndTime));

            // Pages are only added here, never removed, so the group ends with at least as many
            // pages as activities.
            while (mPageGroup.GetPageCount() < activities.Count)
            {
                mPageGroup.AddPage();
            }
            mPageGroup.RefreshLayoutEx();

            // Opens on the first activity whose first tier is not in state 2; first-tier states 2,
            // 1, 0 open page 1. If every first tier is in state 2 or no activity has a tier, page
            // 0 is shown.
            for (int i = 0; i < _activities.Count; i++)
            {
                if (_activities[i].rewardItemDto != null && _activities[i].rewardItemDto.Count > 0 && _activities[i].rewardItemDto[0].receiveState != 2)
                {
                    setPage(i);
                    return;
                }
            }
            setPage(0);
        }
    }

    void setPage(int page)
    {
        // Out-of-range pages are ignored, so the advance after a claim does nothing on the last
        // page.
        if (page >= 0 && page < _activities.Count)
        {
            _currPage = page;
            mPageGroup.SetCurrentPage(_currPage);
            showActivity(_activities[_currPage]);
        }
    }

    void showActivity(ActivityDto dto)
    {
        subjectlbl.text = dto.subject;
        string iteminfo = string.Empty;
        if (dto.rewardItemDto.Count > 0)
        {
            _rewardItemDto = dto.rewardItemDto[0];
            // Only the first item picks the image; itemId and itemCount are parallel lists read by
            // the same index.
            _showItemId = _rewardItemDto.itemId[0];
            for (int i = 0; i < _rewardItemDto.itemId.Count; i++)
            {
                GeneralItem item = DataCache.getDtoByCls<GeneralItem>(_rewardItemDto.itemId[i]);
                int number = _rewardItemDto.itemCount[i];
                // XYItem names get the color from PackItemUtils; the first item's name also fills
                // itemNamelbl, plain or colored in the same way.
                if (item is XYItem)
                {
                    string color = PackItemUtils.getNameColorStr(item as XYItem);
                    iteminfo += AppUtils.toText("{} x {}\n", AppUtils.createColorText(item.name, color), number.ToString());
                    if (i == 0)
                    {
                        itemNamelbl.text = AppUtils.createColorText(item.name, color);
                    }
                }
                else
                {
                    iteminfo += AppUtils.toText("{} x {}\n", item.name, number.ToString());
                    if (i == 0)
                    {
                        itemNamelbl.text = item.name;
                    }
                }
            }
            setReceiveState(_rewardItemDto.receiveState);
        }else{
            // Clearing the tier makes OnPayBtn treat the page as state 0 and keeps setReceiveState
            // from writing into the previous page's tier.
            _rewardItemDto = null;
            setReceiveState(0);
        }

        // 显示物品图片
        itemInfolbl.text = iteminfo;
        if (_showItemId != 0)
        {
            // Looks up an image named after the item id and, when none loads, shows the default
            // image instead.
            Texture2D t = ResourceLoader.Load("ArtResources/Images/UIImages/" + _showItemId, "png") as Texture2D;
            if (t != null)
            {
                NGUITools.SetActive(view.gameObject, true);
                view.mainTexture = t;
            }
            else
            {
                t = ResourceLoader.Load("ArtResources/Images/UIImages/" + "default", "png") as Texture2D;
                NGUITools.SetActive(view.gameObject, true);
                view.mainTexture = t;
            }
        }
    }

    /// <summary>
    /// A left swipe goes to the next page and a right swipe to the previous one; both stop at the
    /// ends of the list.
    /// </summary>
    void OnSwipe(SwipeEventHandler.SwipeDirection direction) {
        switch (direction)
        {
            case SwipeEventHandler.SwipeDirection.Left:
                if (_currPage + 1 < _activities.Count)
                {
                    setPage(_currPage + 1);
                }
                break;
            case SwipeEventHandler.SwipeDirection.Right:
                if (_currPage - 1 >= 0)
                {
                    setPage(_currPage - 1);
                }
                break;
            default:
                break;
        }
    }

    void OnPayBtn()
    {
        // A page without a tier counts as state 0, the pay path; state 2 falls through and does
        // nothing.
        int state = _rewardItemDto == null ? 0 : _rewardItemDto.receiveState;
        if (state == 0)
        {
            ProxyOperatingActivitiesModule.Close();
            ProxyPayModule.Open(-10);
        }
        else if (state == 1)
        {
            // Claims for the current page's activity id; only when the server answers does the
            // callback mark the tier claimed, move to the next page and refresh the module's view
            // state.
            ServiceRequestAction.requestServer(com.obrevel.xy.services.ActivityService.reward(_activities[_currPage].id), I18nMessagesManager.gettext("获得奖励"), (e) =>
            {
                setReceiveState(2);
                setPage(_currPage+1);
                ProxyOperatingActivitiesModule.SetActivetyViewState();
            });
        }
    }

    void setReceiveState(int state)
    {
        if (_rewardItemDto != null)
        {
            // Kept in the shared DTO so that returning to this page, or the start-page scan on a
            // later InitView of the same list, sees the new state.
            _rewardItemDto.receiveState = state;
        }
        if (state == 0)
        {
            btnlbl.text = I18nMessagesManager.gettext("充值");
            btn.GetComponent<BoxCollider>().enabled = true;
            btn.UpdateColor(true, true);
        }
        else if (state == 1)
        {
            btnlbl.text = I18nMessagesManager.gettext("领取奖励");
            btn.GetComponent<BoxCollider>().enabled = true;
            btn.UpdateColor(true, true);
        }
        else
        {
            btnlbl.text = I18nMessagesManager.gettext("已经领取");
            btn.GetComponent<BoxCollider>().enabled = false;
            btn.UpdateColor(false, true);
        }
    }

    /// <summary>
    /// Sort key for InitView: ids only, ascending, e.g. 5 against 9 gives a negative result so 5
    /// goes first.
    /// </summary>
    new public  static int ActivityCompare(ActivityDto lhs, ActivityDto rhs)
    {
        return lhs.id.CompareTo(rhs.id);
    }
}
