/*
 * Shows a hero or story character model in battle, loaded asynchronously from the resource pool
 * together with an effect. InitHero records the side, the controller and the starting transform,
 * picks a prefab from the model name, and requests both the model and the effect. OnLoadFinish and
 * OnLoadEffectFinish attach them as children once they arrive; only after that do the animation
 * calls take effect. While following is enabled, Update eases the object toward followTarget every
 * frame. DestroyMe returns both objects to the pools they were spawned from, so isHero must still
 * hold the value InitHero set.
 */
using UnityEngine;

public class BattleHero : MonoBehaviour {

	public Vector3 originPosition;
	public Vector3 originRotation;

	private GameObject heroModelObject;
	private GameObject heroEffectObject;
	private Animation heroAnimation;
	private Material heroMaterial;
	private SkinnedMeshRenderer meshRenderer;

	private Shader originalShader;
	private Color originalModelColor;
	
	/// <summary>
	/// Together with isHero, SIDE_TEAM1 triggers the player's dress change on load; the side is
	/// also passed to the controller when picking the default animation.
	/// </summary>
	public MonsterController.MonsterSide side;
	
	private bool isFollowTarget = false;
	public Transform followTarget;		//跟随目标
	private Transform thisTransform;

	private BattleController battleController;	//需要的时候用的脚本

	/// <summary>
	/// Fraction of the remaining distance covered each frame, so a gap of 10 units shrinks to 7,
	/// then to 4.9; the resulting speed depends on frame rate.
	/// </summary>
	private readonly float lerpSpeed = 0.3f;
	private string defaultAnimation = "SceneStandby";

	// 用于指示是不是玩家角色（否则为剧情角色）
	private bool isHero = true;

	private void Start(){
		thisTransform = transform;	
	}
	
	private void Update(){
		
		if( false == isFollowTarget ){

			return;
		}
		
		if( null == followTarget ) {
			return;
		}

		//――插值移动到后跟对象的位置
		Vector3 nextPos = Vector3.Lerp( thisTransform.position, followTarget.position, lerpSpeed );
		thisTransform.position = nextPos;
	}
	
	public void EnableFollowing(bool enable)
	{
		this.isFollowTarget = enable;
	}

	/// <summary>
	/// Ignores null. Otherwise it snaps to the target at once and records the target's position as
	/// originPosition; movement in Update only starts after EnableFollowing(true).
	/// </summary>
	public void SetFollowTarget( Transform tr )
	{
		if( null == tr ) {

			return;
		}

		followTarget = tr;
		originPosition = tr.position;	//原始位置
		transform.position = followTarget.transform.position;
	}

	private void OnLoadEffectFinish( UnityEngine.Object inst ) {
		
		// Callback for the effect spawn; it attaches the instance at zero local offset.
		GameObject eff = inst as GameObject;
		heroEffectObject = Utility.AddPoolChild(gameObject, eff, 0, 0, 0);
	}

	//对象创建成功后的回调
	private void OnLoadFinish(UnityEngine.Object inst){

		// Runs when the pool delivers the model; until then heroAnimation is null, and the
		// animation helpers return early.
		GameObject heroModel = inst as GameObject;
		heroModelObject = Utility.AddPoolChild(gameObject, heroModel, 0f, 0f, 0f);
		heroAnimation = heroModelObject.GetComponent<Animation>();

		//换装
		if( isHero && side == MonsterController.MonsterSide.SIDE_TEAM1 ){
			AppUtils.PlayerChangeClothAtGameStart(heroModelObject, PlayerModel.Instance.GetPlayer().dress, PlayerModel.Instance.GetPlayer().gender);
		}

		SkinnedMeshRenderer[] renderers = heroModelObject.GetComponentsInChildren<SkinnedMeshRenderer>();

		//设置一系列的东西
		foreach (SkinnedMeshRenderer renderer in renderers) {
			
			meshRenderer = renderer;
			// Replaces each material's shader with the one Shader.Find returns for the same shader
			// name, and moves every skinned mesh to the Default layer.
			meshRenderer.material.shader = Shader.Find(meshRenderer.material.shader.name);
			
			meshRenderer.gameObject.layer = LayerMask.NameToLayer("Default");
		}

		// After the loop, meshRenderer refers to the first renderer found.
		meshRenderer = renderers[0];

		Initialize ();
		InitAnimations ();
		PlayDefaultAnimation ();
	}

	/// <summary>
	/// Inits the hero.
	/// </summary>
	/// <param name="modelName">Model name.</param>
	/// <param name="_side">Side.</param>
	/// <param name="control">Control.</param>
	public void InitHero(string modelName, MonsterController.MonsterSide _side, BattleController control)
	{
		//先对成员变量进行赋值
		side = _side;
		battleController = control;
		originPosition = transform.position;
		originRotation = transform.rotation.eulerAngles;

		//Init Hero Model
		//未创建对象就绑定对象
		if( heroModelObject == null ) {
			
			//创建对象
			string heroPrefabPath = string.Empty;
			
			// The model name "plot" selects the story character prefab and marks this as not a
			// player hero; "boy" maps to hero index 1, and any other name maps to index 0.
			if( modelName == "plot" ){
				
				isHero = false;
				heroPrefabPath = Utility.GetCharacterPrefabPath("plot_111");
			}
			else
			{
				isHero = true;
				int index = modelName == "boy" ? 1 : 0;
				heroPrefabPath = AppUtils.GetHeroPrefabPath(index);
			}

			// Player heroes go to the DONT_DESTROY pool and story characters to the pool cleared
			// on scene change; DestroyMe makes the same choice when returning the model.
			if( isHero ){
				ResourcePoolManager.Instance.Spawn(heroPrefabPath, OnLoadFinish,ResourcePoolManager.PoolType.DONT_DESTROY);
			}
			else{
				ResourcePoolManager.Instance.Spawn(heroPrefabPath, OnLoadFinish,ResourcePoolManager.PoolType.DESTROY_CHANGE_SCENE);
			}
		}

		// The effect is requested only while none has been attached yet.
		if( heroEffectObject == null ) {
			
			//创建对象
			string heroPrefabPath = string.Empty;
			
			heroPrefabPath = "ArtResources/Prefabs/Effect/Common/Eff_game/Eff_game_Character_001";
			ResourcePoolManager.Instance.Spawn(heroPrefabPath, OnLoadEffectFinish, ResourcePoolManager.PoolType.DESTROY_CHANGE_SCENE);
		}
	}

	private void Initialize (){
		
	}
	
	private void InitAnimations(){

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
	}

	private void SetAnimationWrapMode( string animationName, WrapMode mode )
	{
		if (null == heroAnimation) {
			return;
		}
		
		// Clips the model lacks are skipped, so a model without some of these names still sets up
		// the rest.
		if (null == heroAnimation [animationName]) {
			return;
		}
		//set animation wrap mode
		heroAnimation [animationName].wrapMode = mode;
	}

	public void PlayDefaultAnimation(){
		UpdateDefaultAnimation ();
		// Leaving an already playing default alone keeps its loop from jumping back to the start.
		if( heroAnimation.IsPlaying( defaultAnimation ) ) {

			return;
		}
		
		PlayAnimation( defaultAnimation );
	}
	
	private void UpdateDefaultAnimation(){
		if (string.IsNullOrEmpty (defaultAnimation)) {
			return;
		}

		if(null == battleController) {

			return;
		}
		
		// Checks the serious-damage state for this side; either branch sets SceneStandby.
		if (battleController.IsTeamSeriousDamage (side)) {
			defaultAnimation = "SceneStandby";
		}
		else{
			defaultAnimation = "SceneStandby";
		}
	}

	public void PlayAnimation(string name){
		if (null == heroAnimation) {
			return;
		}
		AppUtils.PlayAnimation( heroAnimation, name );
	}
	
	public void PlayIdleAnimation(){
		
		PlayAnimation("idle");
	}
	
	public void PlayFloatingAnimation(){
		
		PlayAnimation("SceneStandby");
	}
	
	private void AddAnimationQueue( string anim ){
		
		if (null == heroAnimation) {
			return;
		}
			
		if (null == heroAnimation [anim]) {
			return;
		}

		// The clip is queued behind the one playing, so fireKeep starts looping once fireStart
		// finishes.
		heroAnimation.PlayQueued (anim);
	}
	
	public void PlayFireStartAnimation(){
		
		PlayAnimation( "fireStart" );
		AddAnimationQueue( "fireKeep" );
	}
	
	public void PlayFireEndAnimation(){
		
		PlayDefaultAnimation();
	}
	
	public void DestroyMe() 
	{
		if( isHero ){

			// The model goes back to the pool that matches isHero, the same one InitHero spawned
			// it from.
			ResourcePoolManager.Instance.Despawn(heroModelObject, ResourcePoolManager.PoolType.DONT_DESTROY);
		}
		else{

			ResourcePoolManager.Instance.Despawn(heroModelObject, ResourcePoolManager.PoolType.DESTROY_CHANGE_SCENE);
		}
		heroModelObject = null;

		if( null != heroEffectObject )
		{
			ResourcePoolManager.Instance.Despawn(heroEffectObject, ResourcePoolManager.PoolType.DESTROY_CHANGE_SCENE);
			heroEffectObject = null;
		}
	}
}
