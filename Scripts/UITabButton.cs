/*
 * One tab button of a UITabBar: Init caches its child sprite and label, colors the label, and for
 * three known tab types subscribes to a model's tip-mark callback so a TipMark child can show or
 * hide. Clicking reports the button to its tab bar; setSelect swaps sprite, scale, label color and
 * x offset. OnDestroy unsubscribes from all three models whatever the type.
 */
using UnityEngine;
using System.Collections.Generic;

public class UITabButton : MonoBehaviour
{
    private UITabBar _uiTabBar;
    private UISprite _background;
    private UISprite _tipMark;
    private Transform myTransform;
    private static Dictionary<string, int> nv;
    private UILabel _label;
    private string _type;
    private string _name;

    public void Init(string name, UITabBar uiTabBar, string type)
    {
        _uiTabBar = uiTabBar;
        _type = type;
        _background = this.gameObject.GetComponentInChildren<UISprite>();
        myTransform = _background.transform;
        _label = gameObject.GetComponentInChildren<UILabel>();
        _name = name;
        _label.text = AppUtils.createColorText(_name, "fbd2b7");
        Transform mark_ = transform.Find("TipMark");
        // Without a TipMark child, or without a sprite on it, Init returns before subscribing, so
        // such buttons never show a mark.
        if (mark_ == null) { return; }
        mark_.gameObject.SetActive(false);
        _tipMark = mark_.GetComponent<UISprite>();
        if (_tipMark == null) { return; }
        switch (type)
        {
            case "Tab_Daily_Active":
                ActiveEventUIInfoModel.Instance._callBackTipMarkState += SetTipMarkActive;
                // Besides subscribing, the model's current showTipMark flag is applied at once so
                // the mark matches the state at creation.
                if (ActiveEventUIInfoModel.Instance.showTipMark) { this.SetTipMarkActive(true); }
                break;
            case "Tab_Daily_Mission":
                DailyCopyUIInfoModel.Instance._callBackTipMarkState+= SetTipMarkActive;
                if (DailyCopyUIInfoModel.Instance.showTipMark) { this.SetTipMarkActive(true); }
                break;
            case "Tab_Pet_Skill" :
                PetLineupSkillUIInfoModel.Instance._callBackTipMarkState += SetTipMarkActive;
                if (PetLineupSkillUIInfoModel.Instance.showTipMark) { this.SetTipMarkActive(true); }
                break;
        }
    }

    void OnClick()
    {
        this._uiTabBar.SetSelectTab(this);
    }

    public void setSelect(bool b)
    {
        if (b)
        {
            _background.spriteName = "A_4";
            myTransform.localScale = new Vector3(120, 54, 0);
            _label.text = AppUtils.createColorText(_name, "ff9f9f");
            // setX moves the background and label to the same x, so a selected tab sits at 7 and
            // an unselected one at 10.
            setX(7);
        }
        else
        {
            _background.spriteName = "A_2";
            myTransform.localScale = new Vector3(100, 46, 0);
            _label.text = AppUtils.createColorText(_name, "fbd2b7");
            setX(10);
        }
    }

    public string getFunName()
    {
        return _type;
    }
    private void setX(float x)
    {
        Vector3 pos_ = myTransform.localPosition;
        myTransform.localPosition = new Vector3(x, pos_.y, pos_.z);
        pos_ = _label.transform.localPosition;
        _label.transform.localPosition =new Vector3( x,pos_.y,pos_.z);
    }

    private void SetTipMarkActive( bool b)
    {
        if (this._tipMark == null) { return; }
        this._tipMark.gameObject.SetActive(b);
    }

    void OnDestroy()
    {
        // Unsubscribing from every model, even ones never joined, has no effect on those, since
        // removing an absent delegate does nothing.
        DailyCopyUIInfoModel.Instance._callBackTipMarkState -= SetTipMarkActive;
        ActiveEventUIInfoModel.Instance._callBackTipMarkState-= SetTipMarkActive;
        PetLineupSkillUIInfoModel.Instance._callBackTipMarkState -= SetTipMarkActive;
    }
}
