/*
 * Walks the player by pointers from the head sprite to the Dongfu tab and on to the lxbd_button,
 * where the chain stops. The Dongfu tab step is skipped when the Dongfu container already exists.
 * An outside call to KeepGuide resumes the chain at the Hole1 star, then the first pet cell that
 * holds data, then the confirm button, after which the action finishes. A pause on any step that
 * passes OnGuidePause also finishes it.
 */
using UnityEngine;
using com.obrevel.xy.services;


public class GuideLingXiBeiDou : BaseGuideAction
{
    public GuideLingXiBeiDou()
    {
    }

    protected override void DoExcute()
    {
        // Raised while the first pointer is up and cleared as soon as the head is clicked.
        NeedReExcute = true;
        GameObject HeadButton = Utility.GetGameObjectWithNameLink("MainUIObject",
            "TopLeftAnchor/PlayerInfoPane/HeadSprite");

        PointToGameObject.Instance.PointTo(HeadButton,
            onHeadClickFinish,
            new PointToGameObject.GuidePauseDelegate(OnGuidePause),
            null,
            I18nMessagesManager.gettext("【灵息北斗功能开启"),
            50,
            -50,
            true
            );
       
    }

    void onHeadClickFinish()
    {
        NeedReExcute = false;
        // 防止之前共闯二次打开出现的问题
        if (GameObject.Find("DongfuContainer(Clone)") == null)
        {
            GameObject DongfuButton = Utility.GetGameObjectWithNameLink("NewMainModulePrefab(Clone)",
                "TabViewContainer/TabBarGroup/Dongfu");

            PointToGameObject.Instance.PointTo(DongfuButton,
               OnDongfuClick,
                new PointToGameObject.GuidePauseDelegate(OnGuidePause),
                null,
                I18nMessagesManager.gettext("点击进入洞府"),
			    0,0,false
                );
        }
        else
        {
            // The Dongfu view is already open, so the tab pointer is skipped and the next step
            // runs directly.
            OnDongfuClick();
        }
    }

    void OnDongfuClick()
    {
        GameObject DongfuButton = Utility.GetGameObjectWithNameLink("NewMainModulePrefab(Clone)",
                "TabViewContainer/ContentLocator/DongfuContainer(Clone)/lxbd_button");
        // This pointer has no click callback, so the chain waits here until KeepGuide is called.
        PointToGameObject.Instance.PointTo(DongfuButton,
                null,
                new PointToGameObject.GuidePauseDelegate(OnGuidePause),
                null,
                I18nMessagesManager.gettext("进入灵息北斗"),
                0,0,false
                );
    }

    public void KeepGuide()
    {
        DelayClickLxbd();
    }

    void DelayClickLxbd()
    {
        // 选择
        GameObject StarButtonObject = Utility.GetGameObjectWithNameLink("LingxiBeidouContainer(Clone)",
                "Hole1");

        PointToGameObject.Instance.PointTo(StarButtonObject,
                OnClickYaoGuangStar,
                new PointToGameObject.GuidePauseDelegate(OnGuidePause),
                null,
                I18nMessagesManager.gettext("选择瑶光星"),
			    0,0,false
                );
    }


    void OnClickYaoGuangStar()
    {
        // 选择
        GameObject GridObject = Utility.GetGameObjectWithNameLink("PetChosePanel(Clone)",
                "Panel/UIGrid");
        // If the grid is missing or no cell holds data, no pointer appears and Finish is not
        // called here.
        if (GridObject != null)
        {
            for (int i = 0; i < GridObject.transform.childCount; i++)
            {
                PetTextureCell cell = GridObject.transform.GetChild(i).GetComponent<PetTextureCell>();

                // Cells are scanned in child order and the first one with data is used. The return
                // keeps later cells from replacing the pointer.
                if (cell != null && cell.getData() != null)
                {
                    // 有妖灵才能继续
                    PointToGameObject.Instance.PointTo(GridObject.transform.GetChild(i).gameObject,
                        OnClickChosePet,
                        new PointToGameObject.GuidePauseDelegate(OnGuidePause),
                        null,
                        I18nMessagesManager.gettext("选择一个妖灵"),
                        0,0,false
                    );
                    return;
                }
            }
        }
    }

    void OnClickChosePet()
    {
        GameObject StarButtonObject = Utility.GetGameObjectWithNameLink("LingxiBeidouPetContainer(Clone)",
               "ToolParent/ConfirmButton");

        PointToGameObject.Instance.PointTo(StarButtonObject,
                null,
                null,
                null,
                I18nMessagesManager.gettext("点击吸取灵气")
                );


        // The action finishes right after pointing, because the confirm pointer has no callbacks
        // and is the last step.
        Finish();
    }

    void OnGuidePause()
    {
        Finish();
    }
}
