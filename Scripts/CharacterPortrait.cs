/*
 * Loads and animates a character model for a portrait view. InitHero picks a prefab from the model
 * name, spawns it from the resource pool and, in the spawn callback, parents and dresses it, sets
 * clip wrap modes and starts the default pose. The play methods choose clips and, before each
 * play, tell the model's CharacterPortraitAnim which offset to move toward, so position follows
 * the pose. DestroyMe returns the model to the pool it came from.
 */
using UnityEngine;

public class CharacterPortrait : MonoBehaviour
{    
    public Vector3 originPosition;  
    public Vector3 originRotation;

    private GameObject heroModelObject;
    private Animation heroAnimation;
    private SkinnedMeshRenderer meshRenderer;

    private CharacterPortraitAnim characterPortraitAnim;

    /// <summary>
    /// Chosen again before each default play by UpdateDefaultAnimation, so it follows the battle
    /// state.
    /// </summary>
    private string defaultAnimation = "SceneStandby";

    private BattleController battleController;

    /// <summary>
    /// Set from the model name in InitHero and read again in DestroyMe so the model is despawned
    /// into the same pool type it was spawned with.
    /// </summary>
    private bool isHero = true;

    private int gender;

    public void InitHero(string modelName, GameObject parent, BattleController bc)
    {
        if (parent == null)
        {
            return;
        }

        if (bc == null)
        {
            return;
        }
        
        battleController = bc;

        // The transform's pose is recorded on every call, even when a model already exists and
        // nothing new is spawned.
        originPosition = transform.position;
        originRotation = transform.rotation.eulerAngles;

        // A model is spawned only once; a second InitHero call keeps the existing model until
        // DestroyMe clears heroModelObject.
        if (heroModelObject == null)
        {
            string path = string.Empty;

            if (modelName == "plot")
            {
                isHero = false;
                path = Utility.GetCharacterPrefabPath("plot_111");
            }
            else
            {
                isHero = true;
				// Only the exact string "boy" gives 1; any other name except "plot" gives 0.
				int sex = (modelName == "boy") ? 1 : 0;
				gender = sex;
                
                path = AppUtils.GetHeroPrefabPath(sex);
            }

            ResourcePoolManager.PoolType playPool;

            // Hero models go to the pool kept across scenes, while the plot model goes to the one
            // cleared on scene change.
            if (isHero)
            {
                playPool = ResourcePoolManager.PoolType.DONT_DESTROY;
            }
            else
            {
                playPool = ResourcePoolManager.PoolType.DESTROY_CHANGE_SCENE;
            }
            
            ResourcePoolManager.Instance.Spawn(path, (UnityEngine.Object inst) =>
            {
                GameObject loadObj = inst as GameObject;
                heroModelObject = Utility.AddPoolChild(gameObject, loadObj);
                heroAnimation = heroModelObject.GetComponent<Animation>();

                if (heroAnimation != null)
                {
                    // Any clip already playing is stopped so the PlayDefaultAnimation call at the
                    // end of this callback decides the first pose.
                    heroAnimation.Stop();
                }
                
				if(modelName!="plot")
				{
                	AppUtils.PlayerChangeClothAtGameStart(heroModelObject, PlayerModel.Instance.GetPlayer().dress, PlayerModel.Instance.GetPlayer().gender);
				}
				
                SkinnedMeshRenderer[] skinnedMehses = heroModelObject.GetComponentsInChildren<SkinnedMeshRenderer>();

                foreach (SkinnedMeshRenderer skinnedMesh in skinnedMehses)
                {
                    meshRenderer = skinnedMesh;
                    // Every skinned mesh is moved to the Default layer so cameras rendering that
                    // layer draw the portrait.
                    skinnedMesh.gameObject.layer = LayerMask.NameToLayer("Default");
                }

                meshRenderer = skinnedMehses[0];

                // Initialize must run after heroModelObject and heroAnimation are set, because it
                // looks up CharacterPortraitAnim on the model and sets wrap modes on its clips.
                Initialize(modelName);

                PlayDefaultAnimation();
            }, playPool);
        }
    }

    private void Initialize(string modelName)
    {
        characterPortraitAnim = AppUtils.GetComponent<CharacterPortraitAnim>(heroModelObject);
        if (modelName == "plot")
        {
            // Type 2 marks the plot model; hero models use gender 0 or 1, and
            // CharacterPortraitAnim picks its position offsets by this value.
            characterPortraitAnim.characterType = 2;
        }
        else
        {
            characterPortraitAnim.characterType = gender;
        }

        InitAnimations();
    }

    public void PlayAnimation(string name, bool isCrossPlay = false)
    {        
        if (heroAnimation == null)
        {            
            return;
        }
        
        // The matching position call sets the target offset before the clip plays; clips not
        // listed here keep whatever target was set last.
        if (name == "SceneStandby" || name == "idle")
        {
            characterPortraitAnim.DefaultAnimationPosition(null);                              
        }
        else if (name == "fireStart" || name == "pant")
        {
            characterPortraitAnim.FireStartAnimationPosition(null);         
        }
        else if (name == "keepCrouch")
        {           
            characterPortraitAnim.CrouchStartAnimationPosition(null);         
        }

        AppUtils.PlayAnimation(heroAnimation, name, isCrossPlay);
    }

    public void AddDefaultAnimationToQueue()
    {
        UpdateDefaultAnimation();

        AddAnimationQueue(defaultAnimation);        
    }

    private void UpdateDefaultAnimation()
    {
        if (string.IsNullOrEmpty(defaultAnimation))
        {
            return;
        }

        if (battleController == null)
        {
            return;
        }

        // Either a seriously damaged player team or a type 2 model gives "idle"; only an undamaged
        // hero model gets "SceneStandby".
        if (battleController.IsTeamSeriousDamage(MonsterController.MonsterSide.Player))
        {
            if (characterPortraitAnim.characterType == 2)
            {
                defaultAnimation = "idle";
            }
            else
            {
                defaultAnimation = "idle";
            }
        }
        else
        {
            if (characterPortraitAnim.characterType == 2)
            {
                defaultAnimation = "idle";
            }
            else
            {
                defaultAnimation = "SceneStandby";
            }
        }
    }

    public void PlayDefaultAnimation()
    {
        UpdateDefaultAnimation();

        // Returning here skips both the replay and the position call when the default pose is
        // already current.
        if (heroAnimation.IsPlaying(defaultAnimation))
        {
            return;
        }

        PlayAnimation(defaultAnimation);        
    }

    public void CrossFadeDefaultAnimation()
    {
        UpdateDefaultAnimation();
        
        if (heroAnimation.IsPlaying(defaultAnimation))
        {         
            return;
        }

        PlayAnimation(defaultAnimation, true);        
    }

    public void PlayHitAnimation()
    {     
    }

    public void PlayPantAnimation()
    {
   
        PlayAnimation("pant", true);
    }

    public void PlayFireStartAnimation()
    {
        // fireStart is set to play once, so the queued looping fireKeep takes over when it ends.
        PlayAnimation("fireStart");
        AddAnimationQueue("fireKeep");
    }    
    
    public void PlayFireEndAnimation()
    {     
        PlayDefaultAnimation();
    }

    public void PlayCrouchAnimation()
    {
        if (IsPlayingAnimation("keepCrouch"))
        {
            return;
        }
        
        PlayAnimation("keepCrouch", true);      
    }

    public void PlayStandAfterCrouchAnimation()
    {
        // Standing up is played only out of a crouch; otherwise nothing changes. The default pose
        // is then queued to follow the one-shot standAfterCrouch.
        if (!IsPlayingAnimation("keepCrouch")
            && !IsPlayingAnimation("crouch"))
        {
            return;
        }
        PlayAnimation("standAfterCrouch");
        AddDefaultAnimationToQueue();
    }

    private void SetAnimationWrapMode(string animationName, WrapMode mode)
    {
        if (heroAnimation == null)
        {
            return;
        }

        // Clips absent from the model are skipped, so a model lacking some of these names still
        // initialises.
        if (heroAnimation[animationName] == null)
        {
            return;
        }

        heroAnimation[animationName].wrapMode = mode;
    }

    private void InitAnimations()
    {
        // Standing, idle and held poses loop; transitions play once so queued follow-ups can start
        // when they finish.
        SetAnimationWrapMode("SceneStandby", WrapMode.Loop);
        SetAnimationWrapMode("idle", WrapMode.Loop);                
        SetAnimationWrapMode("hit", WrapMode.Once);
        SetAnimationWrapMode("pant", WrapMode.Once);
        SetAnimationWrapMode("crouch", WrapMode.Once);
        SetAnimationWrapMode("keepCrouch", WrapMode.Loop);
        SetAnimationWrapMode("standAfterCrouch", WrapMode.Once);
        SetAnimationWrapMode("fireStart", WrapMode.Once);
        SetAnimationWrapMode("fireKeep", WrapMode.Loop);
        SetAnimationWrapMode("fireEnd", WrapMode.Once);

        if (characterPortraitAnim != null)
        {            
            CreateEvent("DefaultAnimationPosition", "SceneStandby");
            CreateEvent("DefaultAnimationPosition", "idle");
            CreateEvent("FireStartAnimationPosition", "fireStart");
            CreateEvent("FireStartAnimationPosition", "pant");
            CreateEvent("CrouchStartAnimationPosition", "keepCrouch");
        }
    }

    private void CreateEvent(string functionName, string actionName)
    {
    }

    private bool IsPlayingAnimation(string ani)
    {
        if (heroAnimation == null)
        {
            return false;
        }

        // Checking the clip first makes unknown names report false.
        if (heroAnimation[ani] == null)
        {
            return false;
        }
        
        return heroAnimation.IsPlaying(ani);
    }

    private void AddAnimationQueue(string anim)
    {
        if (heroAnimation == null)
        {
            return;
        }
        
        if (heroAnimation[anim] == null)
        {
            return;
        }

        // PlayQueued starts the clip after the currently playing ones finish, which is why the
        // clips before it are set to play once.
        heroAnimation.PlayQueued(anim);
    }

    public void DestroyMe()
    {    
        characterPortraitAnim.enabled = false;
        Destroy(characterPortraitAnim);

        if (isHero)
        {
            // Returned to the same pool type it was spawned into, chosen by isHero.
            ResourcePoolManager.Instance.Despawn(heroModelObject, ResourcePoolManager.PoolType.DONT_DESTROY);
        }
        else
        {
            ResourcePoolManager.Instance.Despawn(heroModelObject, ResourcePoolManager.PoolType.DESTROY_CHANGE_SCENE);
        }
        // Clearing the reference lets a later InitHero spawn a fresh model.
        heroModelObject = null;
    }
}
