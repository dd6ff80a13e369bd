using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The health bar of one of the local player's pets in battle: it follows the pet's HP and MP as
/// shares of their maximum. InitHealthBar makes one bar per pet of the player's front row, in slot
/// order from top to bottom, and hands them to the battle controller (portraits are placed
/// beside them).
/// </summary>
public class PetHealthControl : MonoBehaviour
{
    const float BarX = 200f;
    const float FirstBarY = 150f;
    const float BarSpacing = 90f;

    public MonsterController monster;
    /// <summary>HP left, from 0 to 1.</summary>
    public float hpValue = 1f;
    /// <summary>MP left, from 0 to 1.</summary>
    public float mpValue = 1f;

    public static void InitHealthBar()
    {
        GameObject controllerObject = GameObject.Find("BattleController");
        if (controllerObject == null)
            return;
        BattleController bc = controllerObject.GetComponent<BattleController>();
        foreach (GameObject bar in bc.petHealth.Values)
        {
            if (bar != null)
                Destroy(bar);
        }
        bc.petHealth.Clear();

        Transform root = controllerObject.transform.Find("PetHealthBars");
        if (root == null)
        {
            GameObject rootObject = new GameObject("PetHealthBars");
            rootObject.transform.parent = controllerObject.transform;
            root = rootObject.transform;
        }
        List<MonsterController> pets = bc.GetMonsters(MonsterController.MonsterSide.Player, true);
        pets.Sort((a, b) => a.position.CompareTo(b.position));
        for (int i = 0; i < pets.Count; i++)
        {
            GameObject bar = new GameObject("HealthBar-" + pets[i].GetSoldierID());
            bar.transform.parent = root;
            bar.transform.localPosition = new Vector3(BarX, FirstBarY - BarSpacing * i, 0f);
            PetHealthControl control = bar.AddComponent<PetHealthControl>();
            control.monster = pets[i];
            control.Refresh();
            bc.petHealth[pets[i]] = bar;
        }
    }

    public void Refresh()
    {
        if (monster == null || monster.monsterData == null)
            return;
        hpValue = monster.monsterData.maxHp > 0 ? Mathf.Clamp01((float)monster.monsterData.hp / monster.monsterData.maxHp) : 0f;
        mpValue = monster.monsterData.maxMp > 0 ? Mathf.Clamp01((float)monster.monsterData.mp / monster.monsterData.maxMp) : 0f;
    }

    void Update()
    {
        Refresh();
    }
}
