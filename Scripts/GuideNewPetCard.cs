/*
 * Shows a new-pet icon that opens the bag. In new-player mode the first click starts a chain of
 * pointers: the pet card cell, the use button, the Pet tab, the team tab, the second face slot and
 * an unused pet face. The action finishes after the last of these or on any pause. In every other
 * case the click finishes the action straight away.
 */
using UnityEngine;
public class GuideNewPetCard : BaseGuideIconTipAction
{
    public GuideNewPetCard() {}

    /// <summary>
    /// Static, so every instance shares it. Once this is set to false the walkthrough does not
    /// start again, even from a new instance.
    /// </summary>
    static bool FirstGuide = true;
    protected override void DoExcute()
    {
        AddGuideTip("Prefabs/Guide/NewPetGuideButton", "OnGuideNewPetCard", true);
    }

    void OnGuideNewPetCard()
    {
        if (PlayerModel.Instance.CheckAutoHangUp()) return;
        GameObject.DestroyImmediate(_guideButtonMessage.gameObject);
        _guideButtonMessage = null;
        GuideManager.Instance.UpdateGuideIconPosition();

        // 打开背包
        ProxyMainModule.OpenPacket();
        // Without the walkthrough Finish runs here. With it, Finish is left to the last step or to
        // a pause.
        if (AppManager.NewPlayerMode && FirstGuide)
        {
            FirstGuide = false;
            // Invoke calls the method by name after 0.5 seconds, so the string must match the
            // method name.
            Invoke("GuideSelectPetButton",0.5f);
        }
        else
        {
            Finish();
        }
    }

    /// <summary>
    /// Points at the cell of the first pet card in the bag, then at the use button.
    /// </summary>
    void GuideSelectPetButton()
    {
        // Picks the first bag entry with a count above zero whose item is a Props with logicId 32.
        // If none is found, the cell path ends in ItemCell_0.
        cn.gecko.player.msg.PackItemDto card = PacketModel.Instance.getData().Find(d => d.count > 0
            && d.item is com.obrevel.xy.modules.player.data.Props && (d.item as com.obrevel.xy.modules.player.data.Props).logicId == 32);
        GameObject button = Utility.GetGameObjectWithNameLink("PacketNavigatorContentPane(Clone)",
            "ItemsPanel/UITable/ItemCell_" + (card != null ? card.itemId : 0));

        PointToGameObject.Instance.PointTo(button,
            FinishSelectItem,

            new PointToGameObject.GuidePauseDelegate(OnGuidePause),
            null,
            string.Empty,
             0, 0, false
            );
    }

    void FinishSelectItem()
    {
        GameObject go = Utility.GetGameObjectWithNameLink("PacketNavigatorContentPane(Clone)",
                "UseButton");

        PointToGameObject.Instance.PointTo(go,
            FinishUseItem,

            new PointToGameObject.GuidePauseDelegate(OnGuidePause),
            null,
            string.Empty,
             0, 0, false
            );
    }

    void FinishUseItem()
    {
        GameObject button = Utility.GetGameObjectWithNameLink("NewMainModulePrefab(Clone)",
            "TabViewContainer/TabBarGroup/TabBar/Pet(Clone)");

        // A missing Pet tab finishes the action. If the first child UISprite of the tab has a full
        // red channel, the tab pointer is skipped and the team tab step runs directly.
        if (button == null)
        {
            Finish();
        }
        else if (button.transform.GetComponentInChildren<UISprite>().color.r == 1)
        {
            FinishLeftButton();
        }
        else
        {
            PointToGameObject.Instance.PointTo(button,
                FinishLeftButton,

                new PointToGameObject.GuidePauseDelegate(OnGuidePause),
                null,
                string.Empty,
                0, 0, false
                );
        }
    }

    void FinishLeftButton()
    {
        GameObject button = Utility.GetGameObjectWithNameLink("6TabButton_Tab_Pet_Team");

        PointToGameObject.Instance.PointTo(button,
        FinishTabButton,
        new PointToGameObject.GuidePauseDelegate(OnGuidePause),
        null,
        string.Empty,
         0, 0, false
        );
    }

    void FinishTabButton()
    {
        GameObject button = Utility.GetGameObjectWithNameLink("NewMainModulePrefab(Clone)",
            "TabViewContainer/ContentLocator/PetLineUpInfoPanel(Clone)/FirstTeamPanel/FirstPetFacePanel/FPetFace2");

        PointToGameObject.Instance.PointTo(button,
        FinishPetFace2,
        new PointToGameObject.GuidePauseDelegate(OnGuidePause),
        null,
        string.Empty,
        0, 0, false
        );
    }

    void FinishPetFace2()
    {
        GameObject button = Utility.GetGameObjectWithNameLink("Unused_PetFace");

        PointToGameObject.Instance.PointTo(button,
        null,
        null,
        null,
        string.Empty,
        0, 0, false
        );

        // The unused-face pointer has no callback, so finishing here ends the chain.
        Finish();
    }

    void OnGuidePause()
    {
        Finish();
    }

    /// <summary>
    /// The null check covers a button that a click already removed. Finish and the icon reflow
    /// still run each time.
    /// </summary>
    public override void DestroyIt()
    {
        if (_guideButtonMessage != null)
        {
            GameObject.DestroyImmediate(_guideButtonMessage.gameObject);
            _guideButtonMessage = null;
        }

        Finish();
        GuideManager.Instance.UpdateGuideIconPosition();
    }
}
