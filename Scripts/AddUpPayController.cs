/*
 * Shows cumulative-pay activities as swipeable pages sorted by id, each listing the first reward
 * tier's items with counts, an image of the first item and one action button. InitView fills the
 * time label and page group and chooses where to start. setPage, called from InitView, OnSwipe and
 * a successful claim, redraws through showActivity. The button follows the shown tier's
 * receiveState. At 0 it opens the pay module, at 1 it requests the reward, and at any other value
 * it is disabled. setReceiveState stores the state back into the tier.
 */
using UnityEngine;
using cn.gecko.player.data;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.receive.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.services;
using System.Collections.Generic;

public class AddUpPayController : BaseActivitesTabContentView
{
    public UILabel timelbl;
    public UILabel subjectlbl;
    public UILabel itemInfolbl;
    public UILabel itemNamelbl;
    public UIButton btn;
    public UILabel btnlbl;
    public UITexture view;
    public UIPageGroup mPageGroup;
    /// <summary>
    /// Holds the caller's list itself, reordered in place by the Sort in InitView; _currPage is an
    /// index into it.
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
        // Cleared together with hiding the image so nothing shows until a page with reward items
        // is drawn.
        _showItemId = 0;
        NGUITools.SetActive(view.gameObject, false);
        if (activities != null && activities.Count > 0)
        {
            _activities = activities;
            // Ascending id order fixes the page order, and the lowest id supplies the reward
            // period in the time label.
            _activities.Sort(ActivityCompare);
            dto = _activities[0];
            timelbl.text = AppUtils.toText(I18nMessagesManager.gettext("活动时间: {} 至 {}"), DateUtil.getActivityDate(dto.rewardBeginTime), DateUtil.getActivityDate(dto.rewardEndTime));

            // The page group is only grown, never shrunk, until it has one page per activity.
            while (mPageGroup.GetPageCount() < activities.Count)
            {
                mPageGroup.AddPage();
            }
            mPageGroup.RefreshLayoutEx();

            // Starts on the first page whose first tier is not yet claimed (state 2): first-tier
            // states 2, 2, 0 start on page 2. With every first tier claimed or no tiers at all it
            // starts on page 0.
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
        // Page numbers outside the list are ignored, so stepping past either end leaves the
        // current page unchanged.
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
            // The first reward item picks the image; the loop reads itemId and itemCount as
            // parallel lists by index.
            _showItemId = _rewardItemDto.itemId[0];
            for (int i = 0; i < _rewardItemDto.itemId.Count; i++)
            {
                GeneralItem item = DataCache.getDtoByCls<GeneralItem>(_rewardItemDto.itemId[i]);
                int number = _rewardItemDto.itemCount[i];
                // XYItem names are wrapped in the color from PackItemUtils, other items use the
                // plain name; either way the first item also fills itemNamelbl.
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
            // Nulling the tier sends OnPayBtn down the pay path and stops setReceiveState from
            // writing into the previous page's tier.
            _rewardItemDto = null;
            setReceiveState(0);
        }
        
        itemInfolbl.text = iteminfo;

        if (_showItemId != 0)
        {
            // Looks up an image named after the item id; if none loads, the default image is shown
            // instead.
            Texture2D t = ResourceLoader.Load("ArtResources/Images/UIImages/" + _showItemId, "png") as Texture2D;
            if (t != null)
            {
                NGUITools.SetActive(view.gameObject, true);
                view.mainTexture = t;
            }
            else
            {
                t = ResourceLoader.Load("ArtResources/Images/UIImages/" + "default", "png") as Texture2D ;
                NGUITools.SetActive(view.gameObject, true);
                view.mainTexture = t;
            }
        }
    }

    /// <summary>
    /// Left moves forward and right moves back, both clamped to the list's ends.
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
        // A page without a tier is treated as state 0; state 2 matches neither branch and nothing
        // happens.
        int state = _rewardItemDto == null ? 0 : _rewardItemDto.receiveState;
        if (state == 0)
        {
            ProxyOperatingActivitiesModule.Close();
            ProxyPayModule.Open(-10);
        }
        else if (state == 1)
        {
            // Requests the current page's activity reward; only on the server's answer is the tier
            // marked claimed, the view moved on one page and the module's view state refreshed.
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
            // Written into the shared DTO so returning to this page keeps the updated state.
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
    /// Orders activities by id alone, ascending; used only by the Sort in InitView.
    /// </summary>
    new public  static int ActivityCompare(ActivityDto lhs, ActivityDto rhs)
    {
        return lhs.id.CompareTo(rhs.id);
    }
}
