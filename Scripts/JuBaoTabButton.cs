/*
 * One tab of a JuBaoTabBar. Init sets its label and remembers its bar and type, a click asks the
 * bar to select it, and setSelect switches its background between two sprites.
 */
using UnityEngine;

public class JuBaoTabButton : MonoBehaviour
{
    private JuBaoTabBar _uiTabBar;
    private UISprite _background;
    private UILabel _label;
    private int _type;
    private string _name;

    public void Init(string name, JuBaoTabBar uiTabBar, int type)
    {
        _uiTabBar = uiTabBar;
        _type = type;
        _background = gameObject.GetComponentInChildren<UISprite>();
        _label = gameObject.GetComponentInChildren<UILabel>();
        _name = name;
        _label.text = _name;
    }

    private void OnClick()
    {
        _uiTabBar.SetSelectTab(this);
    }

    public void setSelect(bool b)
    {
        if (b)
        {
            _background.spriteName = "A_9";
        }
        else
        {
            _background.spriteName = "A_8";
        }    
    }

    public int getType()
    {
        return _type;
    }
}
