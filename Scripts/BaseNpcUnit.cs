/// <summary>
/// 非玩家npc
 
using System;
using UnityEngine;
using cn.gecko.broadcast;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.mission;
using com.obrevel.xy.modules.mission.data;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.game.dto;

/// </summary> 
public class BaseNpcUnit : INpcUnit
{
    /// <summary>
    /// NPC data for this unit; set by Show, and UpdateNpc later copies only x, y and z into this
    /// same object.
    /// </summary>
    protected Npc _npc;
    /// <summary>
    /// Config from Show; supplies the default animation, scale and Y rotation when the model loads,
    /// and GetNpcScale returns 1 while it is null.
    /// </summary>
    protected NpcConfigInfo _npcConfig;
    protected bool showNpc = false;
    /// <summary>
    /// Created once in LoadUnit under the world layer and destroyed only in Destroy; the model,
    /// ShowChecker, name mark and PopoTrigger all hang on it.
    /// </summary>
    protected GameObject _unitGameObject;//容器GO
    /// <summary>
    /// Null until OnLoadFinish and again after OnDeleteCallback or Destroy; LoadNpcGO and
    /// OnNewCallback treat a non-null value as already loaded.
    /// </summary>
    protected GameObject _uintNpcGO;//npc本身
    //动画播放组件
    private Animation _anim;
    /// <summary>
    /// Set only when NeedTrigger is true and may sit on a bone child instead of the model root,
    /// which is why GetNpcColliderGO returns the collider's own GameObject.
    /// </summary>
    private BoxCollider _boxCollider;
    /// <summary>
    /// Set when the configured prefab is missing; once set it wins over _npc.style in every later
    /// style lookup, including the next reload.
    /// </summary>
    private string _modifyStyle = string.Empty;

    public BaseNpcUnit()
    {
    }

    /// <summary>
    /// Builds and places the empty container only; the model arrives later through LoadNpcGO and
    /// the spawn callback.
    /// </summary>
    public void Show(Npc npc, NpcConfigInfo configInfo)
    {
        _npc = npc;
        _npcConfig = configInfo;
        LoadUnit();
    }

    public NpcConfigInfo GetNpcConfigInfo()
    {
        return _npcConfig;
    }

    /// <summary>
    /// Override first, then the NPC's own style; the result can still be empty, which GetNpcStyle
    /// replaces with the default.
    /// </summary>
    protected string GetUnitNpcStyle()
    {
        if (string.IsNullOrEmpty(_modifyStyle))
        {
            return _npc.style;
        }

        return _modifyStyle;
    }

    /// <summary>
    /// 获取风格
    /// </summary>
    /// <returns></returns>
    protected virtual string GetNpcStyle()
    {
        // Example: no override and an empty _npc.style give "common_08@02", unless a subclass
        // overrides GetDefaultNpcStyle.
        if (string.IsNullOrEmpty(GetUnitNpcStyle()))
        {
            return GetDefaultNpcStyle();
        }

        return GetUnitNpcStyle();
    }

    protected virtual string GetDefaultNpcStyle()
    {
        return "common_08@02";
    }

    /// <summary>
    ///   子类需要重写
    /// </summary>
    protected virtual int GetMonsterPetId()
    {
        return 0;
    }

    public void RemoveNpcGO()
    {
        // With a ShowChecker the unload goes through RemoveChecker; without one the model is
        // released at once via OnDeleteCallback.
        ShowChecker showChecker = _unitGameObject.GetComponent<ShowChecker>();
        if (showChecker != null)
        {
            showChecker.RemoveChecker();
        }
        else
        {
            OnDeleteCallback(null);
        }
    }

    public void LoadNpcGO()
    {
        // Nothing loads while the container is inactive or while a model already exists.
        if (!isActiveUnit() || _uintNpcGO != null)
        {
            return;
        }

        // DoubleTeleportUnit loads at once; other units pass both callbacks to a ShowChecker on
        // the container, which then decides when to load and unload.
        if (this is DoubleTeleportUnit)
        {
            OnNewCallback(null);
        }
        else
        {
            ShowChecker sc = AppUtils.GetComponent<ShowChecker>(_unitGameObject);
            sc.Setup(OnNewCallback, OnDeleteCallback, "nolimit");
        }
    }

    private void OnNewCallback(GameObject go)
    {
        GameDebuger.Log("BaseNpcUnit OnNewCallback");

        if (_uintNpcGO != null)
        {
            return;
        }

        string path = Utility.GetCharacterPrefabPath(GetNpcStyle());

        // Missing prefab: a monster falls back to the DefaultPetId entry for its pet's population
        // (population 1 gives index 0) or to entry 0 without a pet id; any other unit gets the
        // common style. The path is then rebuilt from the override.
        if (!ResourceLoader.IsAssetExist(path, "prefab"))
        {
            if (this is MonsterUnit)
            {
                int petId = GetMonsterPetId();

                if (petId != 0)
                {
                    Pet tempPet = DataCache.getDtoByCls<Pet>(petId);
                    _modifyStyle = PetController.DefaultPetId[tempPet.population - 1].ToString();
                }
                else
                {
                    _modifyStyle = PetController.DefaultPetId[0].ToString();
                }
            }
            else
            {
                _modifyStyle = "common_08@02";
            }

            path = Utility.GetCharacterPrefabPath(GetNpcStyle());
        }

        // Asynchronous; OnLoadFinish receives the instance, and the pool type ties it to scene
        // changes.
        ResourcePoolManager.Instance.Spawn(path, OnLoadFinish, ResourcePoolManager.PoolType.DESTROY_CHANGE_SCENE);
    }

    /// <summary>
    /// Releases only the model and its collider reference, keeping the container so LoadNpcGO can
    /// load again.
    /// </summary>
    private void OnDeleteCallback(GameObject go)
    {
        GameDebuger.Log("BaseNpcUnit OnDeleteCallback");
        if (_uintNpcGO != null)
        {
            DestroyMissionMark();
            Utility.RemoveFollowTrail(_uintNpcGO);
            ResourcePoolManager.Instance.Despawn(_uintNpcGO, ResourcePoolManager.PoolType.DESTROY_CHANGE_SCENE);
            _uintNpcGO = null;
            _boxCollider = null;
        }
    }

    private void DestroyMissionMark()
    {
        NpcNameAndMissionMark npcNameAndMissionMark = _unitGameObject.GetComponent<NpcNameAndMissionMark>();

        if (npcNameAndMissionMark == null)
        {
            return;
        }

        npcNameAndMissionMark.DestroyNpcNameAndMark();
    }

    private void OnLoadFinish(UnityEngine.Object inst)
    {
        GameObject goInst = inst as GameObject;

        if (goInst == null)
        {
            return;
        }

        // Parented at the container's local origin, then placed again from the NPC coordinates.
        _uintNpcGO = Utility.AddPoolChild(_unitGameObject, goInst, 0, 0, 0);

        UpdateNpcPosition();

        if (NeedTrigger())
        {
            // Teleport-like units use a collider on the model root, are scaled to 0.14 unless the
            // style is "Teleport3", which keeps 1, and are tagged "Teleport".
            if (this is DoubleTeleportUnit || this is NpcMazeUnit || this is NpcRandomUnit)
            {
                _boxCollider = AppUtils.GetComponent<BoxCollider>(_uintNpcGO);
                if (GetNpcStyle() != "Teleport3")
                {
                    _uintNpcGO.transform.localScale = new Vector3(0.14f, 0.14f, 0.14f);
                }
                else
                {
                    _uintNpcGO.transform.localScale = new Vector3(1f,1f,1f);
                }
       

                _uintNpcGO.tag = "Teleport";
                _boxCollider.gameObject.tag = "Teleport";
            }
            else
            {
                // Collider choice: a name starting with "common_100" gets a 3x2x3 box raised 1
                // unit, a model without a skinned mesh gets a 1x2x1 box, and a skinned model gets
                // a box on its root bone sized from the mesh's local bounds.
                if (_uintNpcGO.name.IndexOf("common_100") == 0)
                {
                    _boxCollider = AppUtils.GetComponent<BoxCollider>(_uintNpcGO);
                    _boxCollider.center = new Vector3(0, 1, 0);
                    _boxCollider.size = new Vector3(3, 2, 3);
                }
                else
                {
                    SkinnedMeshRenderer skinnedMeshRenderer = _uintNpcGO.GetComponentInChildren<SkinnedMeshRenderer>();

                    if (skinnedMeshRenderer == null)
                    {
                        _boxCollider = AppUtils.GetComponent<BoxCollider>(_uintNpcGO);
                        _boxCollider.center = new Vector3(0, 1, 0);
                        _boxCollider.size = new Vector3(1, 2, 1);
                    }
                    else
                    {
                        Transform _boxTransform = Utility.GetChildTransform(_uintNpcGO.transform, skinnedMeshRenderer.rootBone.name);
                        _boxCollider = AppUtils.GetComponent<BoxCollider>(_boxTransform.gameObject);
                        _boxCollider.center = skinnedMeshRenderer.localBounds.center;
                        _boxCollider.extents = skinnedMeshRenderer.localBounds.extents;
                    }
                }

                _anim = _uintNpcGO.GetComponent<Animation>();

                if (_anim != null)
                {
                    _anim.wrapMode = WrapMode.Loop;
                    if (string.IsNullOrEmpty(_npcConfig.defaultAnim))
                    {
                        // Written back into the config, so the "idle" default also applies to
                        // later loads that share this config.
                        _npcConfig.defaultAnim = "idle";
                    }

                    this.DoAction(_npcConfig.defaultAnim);
                    _anim.animation.clip = _anim.animation.GetClip(_npcConfig.defaultAnim);

                    // Look, shader, shadow and animation optimizer are applied only when the model
                    // has no FS_ShadowSimple; a pet id selects the pet look, otherwise the style
                    // look.
                    if (_uintNpcGO.GetComponent<FS_ShadowSimple>() == null)
                    {
                        int petId = GetMonsterPetId();

                        if (petId != 0)
                        {
                            AppUtils.SetPetLook(_uintNpcGO, petId);
                        }
                        else
                        {
                            AppUtils.SetNpcLook(_uintNpcGO, GetNpcStyle());
                        }
                        Utility.SetPetShader(_uintNpcGO, true);

                        Utility.SetPetShadow(_uintNpcGO, null, 0.5f);

                        Utility.SetUnitAnimationOptimizer(_uintNpcGO);
                    }
                }
                else
                {
                    Utility.SetPetShader(_uintNpcGO, true);
                }

                if (GetMonsterPetId() == 0)
                {
                    if (_npcConfig != null)
                    {
                        _uintNpcGO.transform.localScale = new Vector3(_npcConfig.scale, _npcConfig.scale, _npcConfig.scale);
                    }
                }
                else
                {
                    _uintNpcGO.transform.localScale = new Vector3();
                }

                // The final scale comes from GetNpcScale, which subclasses can override; the Y
                // rotation from config turns the container, not the model.
                float scale = GetNpcScale();
                _uintNpcGO.transform.localScale = new Vector3(scale, scale, scale);
                _unitGameObject.transform.localEulerAngles = new Vector3(0, _npcConfig.rotateY, 0);
                _uintNpcGO.tag = "Npc";
                _boxCollider.gameObject.tag = "Npc";
            }

            // Every branch above assigned _boxCollider, so whichever collider was chosen becomes a
            // trigger.
            _boxCollider.isTrigger = true;
        }

        // Subclass hook after each model load, whether or not a collider was built; the layer
        // change covers the container and its children.
        AfterInit();
        GamePauseController.SetLayer(_unitGameObject, LayerMask.NameToLayer("UnitLayer"));
    }

    protected virtual float GetNpcScale()
    {
        if (_npcConfig != null)
        {
            return _npcConfig.scale;
        }

        return 1.0f;
    }

    private void LoadUnit()
    {
        _unitGameObject = NGUITools.AddChild(LayerManager.Instance.getWorldLayer());
        // Name is style, underscore, NPC id, using the style known before any load fallback.
        _unitGameObject.name = GetNpcStyle() + "_" + GetNpc().id;
        UpdateNpcPosition();
    }

    public void DoAction(string action)
    {
        // Looping actions are idle, pant, run, walk, talk and chat; anything else plays once and,
        // unlike idle, gets animClipCallBack.
        WrapMode wrapMode = WrapMode.Loop;

        if (action == "idle" || action == "pant" || action == "run"
            || action == "walk" || action == "talk" || action == "chat")
        {
            wrapMode = WrapMode.Loop;
        }
        else
        {
            wrapMode = WrapMode.Once;
        }

        if (action == "idle")
        {
            AppUtils.PlayAnimation(_anim, action, false, null, wrapMode);
        }
        else
        {
            AppUtils.PlayAnimation(_anim, action, false, animClipCallBack, wrapMode);
        }

        if (_anim != null)
        {
            _anim.Sample();
        }
    }

    private void animClipCallBack(string action, float length)
    {
        // When the playback helper reports a length of 0, the unit drops back to idle.
        if (length == 0)
        {
            DoAction("idle");
        }
    }

    protected bool IsPlayAction(string actin)
    {
        if (_anim == null)
        {
            return false;
        }

        if (_anim.IsPlaying(actin))
        {
            return true;
        }

        return false;
    }

    protected void ChangeAniAction(string str)
    {
        if (_anim == null)
        {
            return;
        }

        // "once" selects WrapMode.Once and any other string selects Loop; nothing happens before a
        // model with an Animation has loaded.
        if (str == "once")
        {
            _anim.wrapMode = WrapMode.Once;
        }
        else
        {
            _anim.wrapMode = WrapMode.Loop;
        }
    }

    public Npc GetNpc()
    {
        return _npc;
    }

    public void UpdateNpc(Npc npc)
    {
        // Only the position is taken from the incoming NPC; its other fields are ignored.
        _npc.x = npc.x;
        _npc.y = npc.y;
        _npc.z = npc.z;
        UpdateNpcPosition();
    }

    private void UpdateNpcPosition()
    {
        // Without a "SceneLayer" object the container keeps its old position and an error is
        // logged. Teleport-like units are lifted by 0.1 and one NPC id is pinned at height 26.
        if (GameObject.Find("SceneLayer") != null)
        {
            Vector3 pos = AppUtils.GetSceneStandPosition(new Vector3(_npc.x, _npc.y, _npc.z), Vector3.zero);

            if (this is DoubleTeleportUnit || this is NpcMazeUnit || this is NpcRandomUnit)
            {
                pos.y += 0.1f;
            }

            if (_npc.id == 23212001)
            {
                pos.y = 26;
            }

            _unitGameObject.transform.position = pos;
        }
        else
        {
            Debug.LogError("Cannot find SceneLayer !!!");
        }
    }

    protected virtual bool NeedTrigger()
    {
        return false;
    }

    protected virtual void AfterInit()
    { }

    public GameObject GetUnitGO()
    {
        return _unitGameObject;
    }

    public GameObject GetNpcUnitGO()
    {
        return _uintNpcGO;
    }

    public GameObject GetNpcColliderGO()
    {
        if (_boxCollider == null)
        {
            return null;
        }

        return _boxCollider.gameObject;
    }

    public BoxCollider GetNpcCollider()
    {
        return _boxCollider;
    }

    public virtual void SetActiveUnit(bool showNpc)
    {
        if (_unitGameObject != null)
        {
            _unitGameObject.SetActive(showNpc);

            // Showing a container that has no model queues this unit in the NPC view's load pool
            // instead of loading here.
            if (showNpc && _uintNpcGO == null)
            {
                WorldManager.Instance.GetNpcView().AddToLoadPool(this);
            }
        }
    }

    public virtual bool isActiveUnit()
    {
        if (_unitGameObject != null)
        {
            // activeSelf ignores whether parent objects are active.
            return _unitGameObject.activeSelf;
        }

        return false;
    }

    public virtual void Trigger()
    {
    }

    public virtual void Destroy()
    {
        // Every unit except DoubleTeleportUnit loses a BoxCollider found on the container itself;
        // the model's collider goes back to the pool with the model.
        if (!(this is DoubleTeleportUnit))
        {
            //清除碰撞
            BoxCollider _boxCollider = _unitGameObject.GetComponent<BoxCollider>();
            if (_boxCollider != null)
            {
                GameObject.Destroy(_boxCollider);
            }
        }

        Utility.RemoveFollowTrail(_uintNpcGO);
        ResourcePoolManager.Instance.Despawn(_uintNpcGO, ResourcePoolManager.PoolType.DESTROY_CHANGE_SCENE);
        _uintNpcGO = null;
        _boxCollider = null;
        DestroyMissionMark();
        // After this both GameObject fields are null.
        GameObject.Destroy(_unitGameObject);
        _unitGameObject = null;
    }
}
