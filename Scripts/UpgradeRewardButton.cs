/*
 * Button for the next level-up reward. It shows the reward's first item icon, its quality frame
 * and a level label, plus a pooled effect once the player's grade reaches that level. Refresh
 * takes the next reward from UpgradeRewardController and hides the button when there is none or
 * its item config is empty. Clicking below the level shows the reward description as a tip;
 * otherwise it sends a claim request. Success advances the controller's record and refreshes. The
 * Visible setter toggles the object and label and spawns or despawns the effect.
 */
using UnityEngine;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.services;

public class UpgradeRewardButton : MonoBehaviour
{
    const string EFFECT_PATH = "ArtResources/Prefabs/Effect/Common/Eff_game/Eff_game_Petface4Select";

    public IconAtlasSprite ItemIcon;                 //奖励的图标
    public UISprite ItemQualitySprite;               //奖励的品质框
    public UILabel RewardInfo;                //红色提示的操作
   
    GameObject mGOEffect = null;            //可领取特效
    /// <summary>
    /// Taken from the GradeReward id, which the code uses as the required player grade.
    /// </summary>
    int mNextGrade;                         //领取后可达到的等级
    string mNextRewardDesc;                 //下个等级领取提示
   
   

    public bool Visible
    {//返回成功则表示可见
        get { return NGUITools.GetActive(this.gameObject); }

        set
        {
            NGUITools.SetActive(this.gameObject, value);
            // The label is shown with the button; UpdateGrade then hides it when the reward is
            // claimable.
            NGUITools.SetActive(this.RewardInfo.gameObject, value);
            UpdateEffect(value);
        }
    }

    public void Refresh()
    {
        GradeReward next = UpgradeRewardController.Instance.FindNextReward();
        if(next == null)
        {
            this.Visible = false;
            return;
        }

        ItemConfig config = DataCache.getDtoByCls<ItemConfig>(next.itemConfigId);
        if(config == null || config.itemId.Count <1)
        {
            this.Visible = false;
            return;
        }

        this.mNextGrade = next.id;
        this.mNextRewardDesc = next.rewardDesc;
        // Example: a reward with id 30 shows "30级".
        this.RewardInfo.text = string.Format("{0}级", mNextGrade);

        //获取第一个奖励物品
        int itemId = config.itemId[0];
        cn.gecko.player.data.GeneralItem item = DataCache.getDtoByCls<cn.gecko.player.data.GeneralItem>(itemId);
        // Only XYItem carries a quality. Example: quality 3 selects "ItemQuality_3", and any other
        // item type uses the "ItemQuality_1" frame.
        if(item is XYItem)
        {
            XYItem xyItem = item as XYItem;
            this.ItemQualitySprite.spriteName = "ItemQuality_" + xyItem.quality;
            this.ItemIcon.UpdateIcon(item.icon);
        }
        else
        {
            this.ItemQualitySprite.spriteName = "ItemQuality_1";
            this.ItemIcon.UpdateIcon(item.icon);
        }
       
        // Visible is set before UpdateGrade, because UpdateGrade reads it to decide whether the
        // label shows.
        this.Visible = true;
        this.UpdateGrade();
    }

    //由X等级刷新数据
    public void UpdateGrade()
    {
        // Example: grade 30 with mNextGrade 30 turns the effect on and hides the label; grade 29
        // does the reverse.
        bool canReward = PlayerModel.Instance.GetPlayerGrade() >= mNextGrade;
        // The effect may not be assigned yet; the spawn callback calls UpdateGrade itself once the
        // instance arrives.
        if (mGOEffect != null) mGOEffect.SetActive(canReward);
        RewardInfo.gameObject.SetActive(!canReward && this.Visible);
    }

    void Awake()
    {
        // Stays hidden until Refresh finds a reward.
        this.Visible = false;
    }

    void OnClick()
    {
        int grade = PlayerModel.Instance.GetPlayerGrade();
        if(grade < mNextGrade)
        {
            TipManager.AddWhiteTip(mNextRewardDesc);
        }
        else
        {
            // Only a success handler is passed; a failed claim leaves the button as it is.
            ServiceRequestAction.requestServer(GradeRewardService.gradeReward(mNextGrade),
                "gradeReward", OnGetReward, null);
        }
    }

    void OnGetReward(cn.gecko.broadcast.GeneralResponse response)
    {
        Debug.Log("奖励领取成功");
        // Moves the controller's record to this reward's id, so the Refresh below finds the
        // following reward.
        UpgradeRewardController.Instance.UpdateGrade();
        this.Refresh();
    }

    void UpdateEffect(bool visible)
    {
        if(visible)
        {
            // Spawns only while no effect is held. Hiding despawns it and clears the reference, so
            // the next show spawns a fresh one.
            if(mGOEffect == null)
            {
                ResourcePoolManager.Instance.Spawn(
                    EFFECT_PATH, delegate(Object inst) {
                        GameObject go = inst as GameObject;
                        if (go != null)
                        {
                            mGOEffect = go;
                            mGOEffect.transform.parent = transform;
                            // Places the effect slightly in front of the button at 0.56 scale and
                            // hides its "Plane02" child.
                            mGOEffect.transform.localPosition = new Vector3(0f, 0f, -3f);
                            mGOEffect.transform.localScale = new Vector3(0.56f, 0.56f, 0.56f);
                            Transform tran = mGOEffect.transform.FindChild("Plane02");
                            if(tran != null) 
                            {
                                tran.gameObject.SetActive(false);
                            }
                            this.UpdateGrade();
                        }
                }, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
            }
        }
        else
        {
            if (mGOEffect != null)
            {
                ResourcePoolManager.Instance.Despawn(mGOEffect, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
                mGOEffect = null;
            }
        }
    }
}
