/*
 * Shows a pet's details in three tabs, each backed by its own content panel. Open stores the pet
 * and builds the tabs. Selecting a tab shows one panel, hides the other two and hands the shown
 * panel the stored pet.
 */
using UnityEngine;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.data;

public class ChatShowPetController : MonoBehaviour
{
    public UITabBar tabBar;
    public ChatShowPetPropertyNavigatorContent petProperty;
    public ChatShowPetEquipmentInfoContent petEquipmentInfo;
    public ChatShowPetTrickContent petTrick;

    int _curType;
    PetDto _petDto;

    public void Open(PetDto petDto)
    {
        _petDto = petDto;

        tabBar.Init(OnTabSelectCallback);
        // Tab ids "1" to "3" are parsed back to ints in OnTabSelectCallback, where they pick the
        // switch case.
        UITabButton defaultButton = tabBar.AddTab(I18nMessagesManager.gettext("属性"), "1");
        tabBar.AddTab(I18nMessagesManager.gettext("装备"), "2");
        tabBar.AddTab(I18nMessagesManager.gettext("特技"), "3");

        tabBar.Reposition();

        // Falls back to the tab bar's own default button when AddTab returned none.
        if (defaultButton == null) defaultButton = tabBar.GetDefaultTabButton(null);

        if (defaultButton != null)
        {
            tabBar.SetSelectTab(defaultButton);
        }
    }

    void OnTabSelectCallback(string tabType)
    {
        int type = int.Parse(tabType);
        // _curType starts at 0, so the first selection always passes this check; picking the tab
        // already shown does nothing.
        if (type == _curType)
        {
            return;
        }
        _curType = type;
        switch (_curType)
        {
            case 1:
                NGUITools.SetActiveSelf(petProperty.gameObject, true);
                NGUITools.SetActiveSelf(petEquipmentInfo.gameObject, false);
                NGUITools.SetActiveSelf(petTrick.gameObject, false);
                petProperty.SetPet(_petDto);
                break;
            case 2:
                NGUITools.SetActiveSelf(petProperty.gameObject, false);
                NGUITools.SetActiveSelf(petEquipmentInfo.gameObject, true);
                NGUITools.SetActiveSelf(petTrick.gameObject, false);

                petEquipmentInfo.SetPet(_petDto);
                break;
            case 3:
                NGUITools.SetActiveSelf(petProperty.gameObject, false);
                NGUITools.SetActiveSelf(petEquipmentInfo.gameObject, false);
                NGUITools.SetActiveSelf(petTrick.gameObject, true);

                petTrick.SetPet(_petDto);
                break;
        }
    }

    void OnClose()
    {
        ProxyChatShowPetModule.Close();
    }

}
