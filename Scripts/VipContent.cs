using UnityEngine;

/// <summary>
/// Tab content for membership; its handlers have no body yet.
/// </summary>
public class VipContent : BaseTabContentView
{
    public UISprite VipSprite;
    public UILabel VipTipLabel;
    public UILabel VipInfoLabel;
    public UILabel VipBtnLabel;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnBoughtVip()
    {

    }
}
