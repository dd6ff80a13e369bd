/*
 * Clicking the riding mark shows the current pet's speed bonus and buff tips in a window whose
 * confirm button dismounts.
 */
using UnityEngine;

public class RideBuffItem : MonoBehaviour
{
    void OnClick()
    {
        // rideSpeed is divided by 100 for the percentage, so 1500 shows as 15.
        float buffValue = PetRidingModel.Instance.GetCurPetInfo().rideSpeed / 100f;
        string content = string.Format(I18nMessagesManager.gettext("骑乘状态：附加移动速度+{0}%\n" + "骑乘属性:{1}"), buffValue, PetRidingModel.Instance.CurRidingPetBuffTips);

        WindowManager.openConfirmWindowScrollView(string.Empty, content
             , I18nMessagesManager.gettext("下坐骑"), OnRideOff
              , I18nMessagesManager.gettext("关闭"), null, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL);
    }

    void OnRideOff()
    {
        PetRidingModel.Instance.SetRideOffPetDateToService();
    }
}
