using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Fades out one side's outgoing pets, then fades in the incoming ones, in two stages of 1.5
/// seconds each.
/// </summary>
public class BattleSwitchPetEffect : MonoBehaviour {

    BattleController battleController;

    List<MonsterController> vanishList;
    List<MonsterController> displayList;
 
    MonsterController.MonsterSide monsterSide = MonsterController.MonsterSide.None;

    public delegate void OnSwitchEffectFinishDelegate(MonsterController.MonsterSide side);

    public OnSwitchEffectFinishDelegate OnSwitchEffectFinish;

    public void Init(BattleController bc)
    {
        battleController = bc;

    }

    /// <summary>
    /// A null argument or a missing Init means no switch, no loading tip and no callback. A new run
    /// replaces any pending callback.
    /// </summary>
    public void Run(List<MonsterController> display, List<MonsterController> vanish, MonsterController.MonsterSide side, OnSwitchEffectFinishDelegate callback=null)
    {
        if (battleController == null) return;
        if (display == null) return;
        if (vanish == null) return;

        RequestLoadingTip.Show("SwitchPetEffect");

        OnSwitchEffectFinish = callback;

        vanishList = vanish;
        displayList = display;
        monsterSide = side;

        // Stopping by name first keeps two switch sequences from overlapping.
        StopCoroutine("SwitchingEffect");
        StartCoroutine("SwitchingEffect");
    }

    IEnumerator SwitchingEffect()
    {
		// vanish out
        foreach (MonsterController mc in vanishList)
		{
			if (mc == null)
				continue;
            // stop target line drawing
            mc.targetLine.StopDrawing();

            if (!mc.IsDead())
            {
                // fadeout
                mc.FadeOut();
            }

            // remove the target prefab
            mc.DestroyTargetPrefab();

            // play the fadeout effect
            mc.PlayFadeOutEffect();

        }        

        // wait for finishing
        yield return new WaitForSeconds(1.5f);


        // get ready
        battleController.SwitchCamera("ready");

        foreach (MonsterController mc in vanishList)
		{
			if (mc == null)
				continue;
			
            // hide displayObj and animator
            mc.ShowObject(false);

            // Models are destroyed only when a callback was given, and never for pets that are
            // shown again.
            if (OnSwitchEffectFinish != null && !displayList.Contains(mc))
            {
                mc.DestroyPetModel();
            }

        }

        // set position
        battleController.ResetMonsterPosition(monsterSide);

        // Only the local side refreshes its state UI, and only after positions are reset.
        if (monsterSide == MonsterController.MonsterSide.Local)
        {
            battleController.FreshMonsterStateUI();
        }

        // change animator
        foreach (MonsterController mc in displayList)
		{
			if (mc == null)
				continue;
			
            // show the object
            mc.ShowObject(true);
            // init the pet model
            mc.InitPetModel();

            // fadein
            mc.FadeIn();

            // play the fadein effect
            mc.PlayFadeInEffect();

            // stop target line drawing
            mc.targetLine.StopDrawing();
        }        


        // wait for finishing
        yield return new WaitForSeconds(1.5f);

        displayList = null;
        vanishList = null;
        battleController.SetBattleStat(BattleController.BattleSceneStat.BATTLE_READY);


        // Clearing before the call keeps a later run without a callback from reusing this one.
        if (OnSwitchEffectFinish != null)
        {
            System.GC.Collect();
            OnSwitchEffectFinishDelegate finish = OnSwitchEffectFinish;
            OnSwitchEffectFinish = null;
            finish(monsterSide);
        }

        // Closes the tip opened in Run, about three seconds later.
        RequestLoadingTip.Stop();
    }

}
