/*
 * Grid cell for one recharge option. SetData shows the item's gold, price, bonus, hot flag and
 * icon, and marks the cell if the item is the default. Clicking forwards the item to the owning
 * PayController's pay.
 */
using UnityEngine;

public class PayItemCell : MonoBehaviour
{
    public UILabel giftlbl;
    public UILabel goldlbl;
    public UILabel rmblbl;

    public UISprite hotSprite;
    public UISprite iconSprite;
    public UISprite rmbSprite;
    public UISprite giftSprite;
    public GameObject selectSprite;

    private PayController _view;
    private PayItemVO _vo;


    public void SetData(PayItemVO vo, PayController view)
    {
        _vo = vo;
        goldlbl.text = vo.gold.ToString();
        // The default item starts highlighted; setSelect later moves the highlight.
        NGUITools.SetActive(selectSprite, vo.isDefault);

        // The bonus label and its background appear only for a non-zero bonus.
        if (vo.goldAddition != 0)
        {
            giftlbl.text = vo.goldAddition + I18nMessagesManager.gettext("元宝");
            NGUITools.SetActive(giftSprite.gameObject, true);
        }
        else
        {
            giftlbl.text = string.Empty;
            NGUITools.SetActive(giftSprite.gameObject, false);
        }
        rmblbl.text = vo.rmb.ToString();
        NGUITools.SetActive(hotSprite.gameObject, vo.isHot);
        iconSprite.spriteName = vo.iconPath;
        iconSprite.MakePixelPerfect();
        // Kept so that OnClick can forward this cell's item to the controller.
        _view = view;

        rmbSprite.gameObject.SetActive(true);
        rmbSprite.spriteName = "rmb";
    }

    public PayItemVO GetData()
    {
        return _vo;
    }

    public void setSelect(bool b)
    {
        NGUITools.SetActive(selectSprite, b);
    }

    public void OnClick()
    {
        _view.pay(_vo);
    }

}
