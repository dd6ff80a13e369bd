/*
 * Shows one rebate row with its day, its gold amount and a claim button whose look follows a state
 * number. Clicking the button hands this row to the callback given in InitItem, which can read the
 * row's id through GetItemId.
 */
using UnityEngine;

public partial class RebateItem : MonoBehaviour
{
    int _itemId;
    public UILabel _dayLbl;
    public UILabel _goldLbl;

    public GameObject _getButtonGO;

    public GameObject _cutline;

    public UILabel _getBtnLbl;

    public UISprite _getBtnSprite;

    public delegate void CallBack(RebateItem item);

    CallBack processRebateMessage;

    /// <summary>
    /// The claim button starts hidden until SwitchByState is called.
    /// </summary>
    public void InitItem(int id, int day, int gold, CallBack callBack){
        UpdateInfo(id, day, gold);
        processRebateMessage = callBack;
        _getButtonGO.SetActive(false);
    }

    public void UpdateInfo(int id, int day, int gold) {
        _itemId = id;
        // For example, day 3 is shown as the translated prefix, then 3, then the translated
        // suffix.
        _dayLbl.text = I18nMessagesManager.gettext("第 ") + day + I18nMessagesManager.gettext(" 天");
        _goldLbl.text = gold.ToString() + I18nMessagesManager.gettext(" 元宝");
    }

    public int GetItemId() {
        return _itemId;
    }

    /// <summary>
    /// Every call first shows the button and hides the cutline, so a state outside 0..2 leaves the
    /// button visible with whatever look it had before.
    /// </summary>
    public void SwitchByState(int state) {
        _getButtonGO.SetActive(true);
        _cutline.SetActive(false);
        //states: 0 pass and not get, 1 got, 2 not pass
        switch(state) {
            case 0:
                _getButtonGO.GetComponent<BoxCollider>().enabled = true;
                _getBtnSprite.enabled = true;
                _getBtnSprite.color = Color.white;
                _getBtnLbl.color = Color.white;
                _getBtnLbl.text = I18nMessagesManager.gettext("领取");
                break;
            case 1:
                // Claimed: the collider and sprite are turned off so the button can no longer be
                // clicked, and the cutline marks the row.
                _getButtonGO.GetComponent<BoxCollider>().enabled = false;
                _getBtnSprite.enabled = false;
                _getBtnLbl.color = Color.gray;
                _getBtnLbl.text = I18nMessagesManager.gettext("已领取");
                _cutline.SetActive(true);
                break;
            case 2:
                _getButtonGO.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Does nothing when no callback was given.
    /// </summary>
    void OnGetClick() {
        if(processRebateMessage != null) {
            processRebateMessage(this);
        }
    }
}
