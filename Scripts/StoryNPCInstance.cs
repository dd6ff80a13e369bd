/*
 * Wraps one story NPC: its ids, its spawned model, its animation and movement components, and a
 * speech HUD that is created when first needed. Load picks a prefab path from the id, spawns it
 * from the resource pool and sets it up. InitBaseProperty then places it from the locate
 * instruction. DoAction, NpcMoveTo and Talk work only after the model has loaded. Dispose removes
 * the HUD and returns the model to the pool.
 */
using System;
using UnityEngine;
using com.obrevel.xy.modules.scene.data;


public class StoryNPCInstance
{

	private int _id;

    private int _extendId;

    private string _name;

    private string _id_name ;

    private GameObject _gameObj;

    private Transform gameObjTrans;

    private AnimationManager _animationManager;

    private NpcInstPlayer _npcInstPlayer;

    /// <summary>
    /// The last placement instruction. InitBaseProperty reads it again after every load.
    /// </summary>
    private NpcLocateInst _locateInst;

    private bool _isSetHUD;

    private HUDText mText;

    /// <summary>
    /// Animation queued before loading finishes. SceneStoryPlayer.AddNpc plays it in place of the
    /// default animation.
    /// </summary>
    public string preloadAniamtion = string.Empty;

    private GameObject child;

	public StoryNPCInstance(int id, int extendID, string name, GameObject go = null)
	{
		_id = id;
        _extendId = extendID;
        _name = name;
        // For example, id 5 and name "guard" give "5-guard".
        _id_name = id + "-" + name;
        _gameObj = go;
        if (_gameObj != null)
        {
            gameObjTrans = _gameObj.transform;
        }
    }

	public int id { get { return _id; } }

    public int extendId {get { return _extendId; } }

    public string name { get { return _name; }}

    public string id_name { get { return _id_name; } }

    public GameObject npcObj { get { return _gameObj; } }

    public void Load(NpcLocateInst inst, Action finishNpcLoadCallBack)
    {
        _locateInst = inst;
        Load(inst.npcId, finishNpcLoadCallBack);
    }

    /// <summary>
    /// Sets world position and yaw, puts the model under the story layer, and for appear
    /// instructions also plays the default animation, scales the model and snaps it to the terrain
    /// when asked.
    /// </summary>
    public void InitBaseProperty(NpcLocateInst inst)
    {
        _locateInst = inst;
        gameObjTrans.position = new Vector3(inst.x, inst.y, inst.z);
        gameObjTrans.eulerAngles = new Vector3(0, inst.rotateY, 0);
        gameObjTrans.parent = LayerManager.Instance.getStoryLayer().transform;
		if (inst is NpcAppearInst)
		{
			NpcAppearInst appearInst = inst as NpcAppearInst;
			DoAction(appearInst.defaultAnimatioin);
			gameObjTrans.localScale = new Vector3(appearInst.scale, appearInst.scale, appearInst.scale);
			if(appearInst.isCloseTerrain)
				UpdateHeigh();
		}
    }
    /// <summary>
    /// If a model for the same id already exists, it is only placed again. Id 1 loads the player's
    /// model by gender, Npc type 6 loads the "Teleport" prefab and other NPCs load their style
    /// prefab.
    /// </summary>
    public void Load(int id, Action finishNpcLoadCallBack)
    {
        if (_gameObj != null && _id == id)
        {
            InitBaseProperty(_locateInst);
            return;
        }
        _id = id;

        string path = string.Empty;

        if (id == 1)
        {
            path = Utility.GetCharacterPrefabPath((PlayerModel.Instance.GetPlayer().gender == 1) ? "boy" : "girl");
        }
        else
        {
            Npc npcVO = DataCache.getDtoByCls<Npc>(id);
            if (npcVO != null)
            {
                if (npcVO.type == 6)
                {
                    path = Utility.GetCharacterPrefabPath("Teleport");
                }
                else
                {
                    path = Utility.GetCharacterPrefabPath(npcVO.style);
                    // When the style prefab does not exist, a fallback style is written to the Npc
                    // record: one for styles containing "pet_" and another for all the rest.
                    if (!ResourceLoader.IsAssetExist(path, "prefab", false, true))
                    {
                        if (npcVO.style.IndexOf("pet_") != -1)
                            npcVO.style = "pet_301@1001";
                        else
                            npcVO.style = "common_08@02";
                        path = Utility.GetCharacterPrefabPath(npcVO.style);
                    }
                }
            }
        }

        // Any previous model is destroyed first. The player model is dressed, and models without
        // FS_ShadowSimple get a shader and a shadow. The finish callback runs even when nothing
        // was spawned.
        ResourcePoolManager.Instance.Spawn(path, (inst) =>
        {
            GameObject obj = inst as GameObject;
            if (_gameObj != null)
            {
                GameObject.Destroy(_gameObj);
            }
            GameObject go = obj;
            if (go != null)
            {
                if (id == 1)
                {
                    AppUtils.PlayerChangeClothAtGameStart(go, PlayerModel.Instance.GetPlayer().dress, PlayerModel.Instance.GetPlayer().gender);

                    if (go.GetComponent<FS_ShadowSimple>() == null)
                    {
                        Utility.SetPetShader(go, true);
                        Utility.SetPetShadow(go, null, 0.5f);
                    }

                    _name = "player";
                }
                else
                {
                    Npc npcVO = DataCache.getDtoByCls<Npc>(id);
                    if (npcVO != null)
                    {
                        if (go.GetComponent<FS_ShadowSimple>() == null)
                        {
                            Utility.SetPetShader(go, true);
                            Utility.SetPetShadow(go, null, 0.5f);
                            AppUtils.SetNpcLook(go, npcVO.style);
                        }
                        _name = npcVO.name;
                    }
                }

                _gameObj = go;
                if (_gameObj != null)
                {
                    gameObjTrans = _gameObj.transform;
                }

                Animation ae = go.GetComponent<Animation>();
                if (ae != null)
                {
					// AlwaysAnimate keeps animations running when the model is off screen.
					ae.cullingType = AnimationCullingType.AlwaysAnimate;
					_animationManager = AppUtils.GetComponent<AnimationManager>(npcObj);
                }

                _npcInstPlayer = AppUtils.GetComponent<NpcInstPlayer>(npcObj);

                InitBaseProperty(_locateInst);
            }
            if (finishNpcLoadCallBack != null)
            {
                finishNpcLoadCallBack();
            }
        }, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
    }

    public void UnLoad()
    {

    }

    public void PreDoAction(string actionName)
    {
        preloadAniamtion = actionName;
    }

    public void DoAction(string actionName)
    {
        if (string.IsNullOrEmpty(actionName))
            return;

        if (_animationManager != null)
        {
            _animationManager.PlayActoin(actionName, 1);
        }
    }

    /// <summary>
    /// Does nothing before the model has loaded.
    /// </summary>
    public void UpdateHeigh()
    {
        if (_npcInstPlayer != null)
        {
            _npcInstPlayer.UpdateHeigh();
        }
    }

    /// <summary>
    /// The HUD is made on the first Talk. Each message shows in white for 2 seconds.
    /// </summary>
    public void Talk(string msg)
    {
        if (!_isSetHUD)
        {
            SetHUD();
        }
        if (mText != null)
        {
            mText.Add(msg, Color.white, 2f);
        }
    }

    /// <summary>
    /// _isSetHUD is set only when a model exists, so Talk tries again later if the model has not
    /// loaded. The text follows the "Mount_HUD" child, or the root if there is none.
    /// </summary>
    private void SetHUD()
    {
        if (_gameObj != null)
        {
            _isSetHUD = true;
            child = NGUITools.AddChild(HUDRoot.go, ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/HUDText/HUDText") as GameObject);
            mText = child.GetComponentInChildren<HUDText>();
            UIFollowTarget target = child.AddComponent<UIFollowTarget>();
            target.uiCamera = LayerManager.Instance.getUICamera();
            target.gameCamera = LayerManager.Instance.getWorldCamera();
            Transform hudTrans = Utility.GetChildTransform(gameObjTrans, "Mount_HUD");
            if (hudTrans == null)
            {
                target.target = gameObjTrans;
            }
            else
            {
                target.target = hudTrans;
            }
        }
    }

    public void DelHUD()
    {
        if (_isSetHUD)
            UnityEngine.GameObject.Destroy(child);
    }

    /// <summary>
    /// Does nothing before the model has loaded.
    /// </summary>
    public void NpcMoveTo(NpcMoveInst inst)
	{
        if (_gameObj != null)
        {
            _gameObj.GetComponent<NpcInstPlayer>().NpcMoveTo(inst);
        }
	}

	public void Dispose()
	{
        DelHUD();
        ResourcePoolManager.Instance.Despawn(_gameObj, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
        _gameObj = null;
	}
}
