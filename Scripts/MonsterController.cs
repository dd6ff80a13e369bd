using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules.buff.dto;
using com.obrevel.xy.modules.game.dto;

/// <summary>
/// One soldier (pet) on the battle field: its data from the video, its side and slot, the HP/MP
/// changes a hit brings (modifyHP/modifyMP, applied by PlayInjure), its buffs, the hit messages
/// shown over it and its model.
/// </summary>
public class MonsterController : MonoBehaviour
{
    /// <summary>
    /// The viewed side (A, the local player's team) and the other one; Local and SIDE_TEAM1 name the
    /// same side as Player, SIDE_TEAM2 the same as Enemy.
    /// </summary>
    public enum MonsterSide
    {
        None = 0,
        Player = 1,
        Enemy = 2,
        Local = Player,
        SIDE_TEAM1 = Player,
        SIDE_TEAM2 = Enemy,
    }

    public enum ShowMessageEffect
    {
        CRITICAL,
        BLOCK,
        DODGE,
        PARRAY,
        ABSORB,
        ABSORB_DAMAGE,
        PROTECT_STATE,
        REBOUND,
        SQUELCH,
    }

    const string FadeInEffectName = "Eff_game/Eff_game_PetAppear";
    const string FadeOutEffectName = "Eff_game/Eff_game_PetDisappear";
    const string TargetPrefabPath = "ArtResources/Prefabs/Effect/Common/Eff_game/Eff_game_PetBattleSelect";

    public SoldierDto monsterData;
    public MonsterSide side = MonsterSide.None;
    /// <summary>Slot on its row, counted from 0.</summary>
    public int position;
    public bool isBench;

    public string protectID;
    public string reboundID;

    /// <summary>Change not yet applied: PlayInjure adds it to hp/mp and sets it back to 0.</summary>
    public int modifyHP;
    public int modifyMP;
    /// <summary>Change already counted for the current action; a full ClearMessageEffect resets it.</summary>
    public int totalModifyHP;
    public int totalModifyMP;

    public BattleDrawLine targetLine;

    private readonly List<RoundBuffState> _buffs = new List<RoundBuffState>();
    private readonly List<ShowMessageEffect> _messageEffects = new List<ShowMessageEffect>();
    private HUDText _hudText;
    private GameObject _petModel;
    private GameObject _targetPrefab;
    private bool _visible = true;
    private float _alpha = 1f;
    private float _fadeTo = 1f;

    public void Init(SoldierDto soldier, MonsterSide monsterSide, int slot, bool bench)
    {
        monsterData = soldier;
        side = monsterSide;
        position = slot;
        isBench = bench;
        name = "Monster-" + soldier.id;
        _buffs.Clear();
        if (soldier.buffStates != null)
        {
            _buffs.AddRange(soldier.buffStates);
        }
        _hudText = gameObject.GetComponent<HUDText>();
        if (_hudText == null)
        {
            _hudText = gameObject.AddComponent<HUDText>();
        }
        if (targetLine == null)
        {
            targetLine = gameObject.GetComponentInChildren<BattleDrawLine>();
        }
        if (targetLine == null)
        {
            // The line to the pet's target, with the arrow's head and tail the line looks up.
            GameObject line = new GameObject("TargetLine");
            line.transform.parent = transform;
            foreach (string part in new[] { "Arrow", "Tail" })
            {
                GameObject piece = new GameObject(part);
                piece.transform.parent = line.transform;
                piece.AddComponent<BattleArrow>();
            }
            targetLine = line.AddComponent<BattleDrawLine>();
        }
        // A bench pet waits hidden until it is switched in.
        ShowObject(!bench);
    }

    /// <summary>
    /// A tap on the pet on the field: while the player gives commands it picks his own pet to
    /// command, or, once one is picked, the target of that pet's skill.
    /// </summary>
    void OnClick()
    {
        BattleController bc = BattleManager.Instance.GetBattleController();
        if (bc == null || BattleManager.Instance.isWatchMode() || bc.isInBattle || bc.isAutoPlayMode)
            return;
        if (bc.battleState == BattleController.BattleSceneStat.ON_SELECT_TARGET)
        {
            bc.ChooseTargetPet(this);
        }
        else if (bc.battleState == BattleController.BattleSceneStat.BATTLE_READY)
        {
            bc.ChoosePet(this);
        }
    }

    public string GetSoldierID()
    {
        return monsterData.id;
    }

    public int GetPetID()
    {
        return monsterData.petId;
    }

    public bool IsDead()
    {
        return monsterData.dead || monsterData.hp <= 0;
    }

    /// <summary>
    /// A buff of the same id is replaced (its rounds start again) unless replace is false.
    /// </summary>
    public void AddBuffState(RoundBuffState state, bool replace)
    {
        for (int i = 0; i < _buffs.Count; i++)
        {
            if (_buffs[i].buffId == state.buffId)
            {
                if (replace)
                {
                    _buffs[i] = state;
                }
                return;
            }
        }
        _buffs.Add(state);
    }

    public void ClearBuff()
    {
        _buffs.Clear();
    }

    public void RemoveBuffs(BufferRemoveState state)
    {
        if (state.buffId == null)
            return;
        _buffs.RemoveAll(b => state.buffId.Contains(b.buffId));
    }

    /// <summary>
    /// Removes the buffs whose skill AI type is one of the state's types.
    /// </summary>
    public void ClearBuffWithAiType(BufferAiTypeClearState state)
    {
        if (state.types == null)
            return;
        _buffs.RemoveAll(b => b.buff != null && state.types.Contains(b.buff.skillAiType));
    }

    public void AddHUDText(string text, Color color)
    {
        if (_hudText != null)
        {
            _hudText.Add(text, color, 1f);
        }
    }

    public void AddMessageEffect(ShowMessageEffect effect)
    {
        if (!_messageEffects.Contains(effect))
        {
            _messageEffects.Add(effect);
        }
    }

    /// <summary>
    /// Drops the shown messages; a full clear (a new action, not a further hit of the same one) also
    /// starts the HP/MP count of the action again.
    /// </summary>
    public void ClearMessageEffect(bool all = true)
    {
        _messageEffects.Clear();
        if (all)
        {
            totalModifyHP = 0;
            totalModifyMP = 0;
        }
    }

    /// <summary>
    /// Applies the pending HP/MP change, kept between 0 and the maximum, shows it with the hit
    /// messages, and marks the pet dead when its HP is gone.
    /// </summary>
    public void PlayInjure(int count)
    {
        foreach (ShowMessageEffect effect in _messageEffects)
        {
            AddHUDText(effect.ToString(), Color.yellow);
        }
        if (modifyHP != 0)
        {
            monsterData.hp = Mathf.Clamp(monsterData.hp + modifyHP, 0, monsterData.maxHp > 0 ? monsterData.maxHp : int.MaxValue);
            AddHUDText(modifyHP > 0 ? "+" + modifyHP : modifyHP.ToString(), modifyHP > 0 ? Color.green : Color.red);
        }
        if (modifyMP != 0)
        {
            monsterData.mp = Mathf.Clamp(monsterData.mp + modifyMP, 0, monsterData.maxMp > 0 ? monsterData.maxMp : int.MaxValue);
            AddHUDText(modifyMP > 0 ? "+" + modifyMP : modifyMP.ToString(), Color.blue);
        }
        modifyHP = 0;
        modifyMP = 0;
        if (monsterData.hp <= 0)
        {
            monsterData.dead = true;
        }
    }

    public void ShowObject(bool show)
    {
        _visible = show;
        if (_petModel != null)
        {
            _petModel.SetActive(show);
        }
    }

    public void FadeIn()
    {
        _alpha = 0f;
        _fadeTo = 1f;
    }

    public void FadeOut()
    {
        _fadeTo = 0f;
    }

    void Update()
    {
        // A fade takes one second either way.
        if (_alpha != _fadeTo)
        {
            _alpha = Mathf.MoveTowards(_alpha, _fadeTo, Time.deltaTime);
        }
    }

    public void PlayFadeInEffect()
    {
        PlayEffectHere(FadeInEffectName);
    }

    public void PlayFadeOutEffect()
    {
        PlayEffectHere(FadeOutEffectName);
    }

    private void PlayEffectHere(string effectName)
    {
        EffectOption option = new EffectOption(transform.position);
        option.effectType = EffectType.BATTLE_DUMMY_EFFECT;
        EffectManager.Instance.AddEffectAsync(effectName, option);
    }

    /// <summary>
    /// Loads the pet's model (by its style) under this object; a model already there is kept.
    /// </summary>
    public void InitPetModel()
    {
        if (_petModel != null || monsterData.pet == null)
            return;
        ResourcePoolManager.Instance.Spawn(Utility.GetPetPrefabPath(monsterData.pet.style), delegate(Object inst)
        {
            GameObject model = inst as GameObject;
            if (model == null || this == null)
                return;
            _petModel = Utility.AddPoolChild(gameObject, model);
            _petModel.SetActive(_visible);
        }, ResourcePoolManager.PoolType.DESTROY_CHANGE_SCENE);
    }

    public void DestroyPetModel()
    {
        if (_petModel != null)
        {
            ResourcePoolManager.Instance.Despawn(_petModel, ResourcePoolManager.PoolType.DESTROY_CHANGE_SCENE);
            _petModel = null;
        }
    }

    public void ShowTargetPrefab()
    {
        if (_targetPrefab != null)
            return;
        ResourcePoolManager.Instance.Spawn(TargetPrefabPath, delegate(Object inst)
        {
            GameObject go = inst as GameObject;
            if (go != null && this != null)
                _targetPrefab = Utility.AddPoolChild(gameObject, go);
        }, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
    }

    public void DestroyTargetPrefab()
    {
        if (_targetPrefab != null)
        {
            ResourcePoolManager.Instance.Despawn(_targetPrefab, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
            _targetPrefab = null;
        }
    }
}
