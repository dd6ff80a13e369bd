/*
 * Builds and maintains the floating name plate above one player character: a HUD child holding a
 * name row ("Table"), a title panel and a second table for escort and guide markers.
 * InitPlayerNameAndTitle is the entry point: it stores the player DTO, builds either the
 * icon-and-name panel or the plain name label, checks the escort marker and then shows or hides
 * the title. Handlers on PlayerModel and MissionGuidePathFinder events later rebuild the name row
 * on VIP changes, relabel it on renames, swap titles and toggle escort or hero-top markers. After
 * each change a UITable is asked to lay out again, and a one-shot onReposition handler shifts that
 * table left by half its width to center it. LateUpdate turns the HUD toward the world camera
 * every frame.
 */
using com.obrevel.xy.modules.guild.data;
using com.obrevel.xy.modules.guild.dto;
using com.obrevel.xy.modules.player.data.title;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.scene.dto;
using UnityEngine;

public class PlayerNameAndTitle : MonoBehaviour
{
	/// <summary>
	/// Pooled prefab for the plain name label, used when the player shows no VIP, GM or instructor
	/// icon.
	/// </summary>
	private GameObject npcNameLbl;
	//npc名称背景
	private GameObject npcNamePanel;
	/// <summary>
	/// HUD root prefab, cloned only when no "PlayerHUD" child exists yet.
	/// </summary>
	private GameObject npcNameOrMarkPrefab;
	//玩家名称背景
	private Transform playerHUD;
	/// <summary>
	/// The "Table" child that holds the Mark_1 name row; OnReposition centers it after each layout.
	/// </summary>
	private Transform tableTransform;
	//仅仅是主角有效 自动挂机时显示,战斗类任务出现护花使者标识
	private GameObject _heroTopPrefab;
	//结合出现/消失之间的不同操作 来区分
	private GameObject heroTopPrefab;
	//护送标识或者自动挂机标识
	private Transform escortAndGuideMarkTable;
	/// <summary>
	/// "TitlePanel" child and its "title" label; both stay null if the HUD prefab lacks them, and
	/// InitTitleOrHideTitle then logs and returns.
	/// </summary>
	private Transform titlePanelTransf;
	private Transform titleTransf;
	/// <summary>
	/// Set in InitPlayerNameAndTitle; nearly every handler compares its id with the event's player
	/// id, so it has to be set before those events arrive.
	/// </summary>
	private SimpleXYPlayerDto _simpleXYPlayerDto;
	/// <summary>
	/// Escort marker created by InitEscortMark under escortAndGuideMarkTable.
	/// </summary>
	private GameObject _escortMark;
	/// <summary>
	/// Table last passed to SetTable; OnRePosition takes no arguments and reads it from here, so a
	/// second SetTable call before layout makes the later table win.
	/// </summary>
	private Transform newTransf;
	/// <summary>
	/// Height added to the character root when it has no "Mount_HUD" child.
	/// </summary>
	private float headToMarkDistance = 1.8f;

	void Awake ()
	{
		// Loaded once here; CallShowHeroTop and PlayerAutoHangUp clone this template whenever they
		// create the hero-top marker.
		_heroTopPrefab =  ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/NpcUI/HeroTopPrefab") as GameObject;
	
		// Subscribed in Awake and removed in OnDestroy.
		MissionGuidePathFinder.Instance.callShowHeroTop += CallShowHeroTop;
	}
	void Start ()
	{
		// These handlers fire for any player, so each one filters by the stored player id.
		PlayerModel.Instance.OnVipChanged += OnVipChanged;

		PlayerModel.Instance.OnPlayerChangeTitle += InitTitleOrHideTitle;
		
		PlayerModel.Instance.OnOtherPlayerVipChanged += OtherPlayerVipChanged;
	}

	/// <summary>
	/// One-shot layout handler: once UITable has placed its children, it moves the table left by
	/// half its bounds width so the row is centered on the HUD origin, then unsubscribes itself so
	/// it runs once per request. Example: bounds 4 units wide gives extents.x 2, so localPosition.x
	/// becomes -2.
	/// </summary>
	void OnReposition ()
	{
		if (null == tableTransform) {
			return;
		}

		Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds (tableTransform);
		Vector3 localPosition = tableTransform.localPosition;

		tableTransform.localPosition = new Vector3 (-bounds.extents.x, localPosition.y, localPosition.z);
		UITable table = tableTransform.GetComponent<UITable> ();

		table.onReposition -= OnReposition;
	}
	
	/// <summary>
	/// Removes every subscription; the rename and escort callbacks are undone only for the local
	/// player, matching where InitPlayerNameAndTitle set them up.
	/// </summary>
	void OnDestroy ()
	{
		if (IsPlayerSelf (_simpleXYPlayerDto)) {
			PlayerModel.Instance.OnPlayerChangeName -= OnPlayerChangeName;

			// Assigned null rather than removed with -=, because InitPlayerNameAndTitle set it
			// with = and not +=.
			MissionGuidePathFinder.Instance.callShowEscortMark = null;
		}

		MissionGuidePathFinder.Instance.callShowHeroTop -= CallShowHeroTop;
		PlayerModel.Instance.OnOtherPlayerVipChanged -= OtherPlayerVipChanged;
		PlayerModel.Instance.OnPlayerChangeTitle -= InitTitleOrHideTitle;

		PlayerModel.Instance.OnVipChanged -= OnVipChanged;
		
		if (tableTransform != null) {
			UITable table = tableTransform.GetComponent<UITable> ();
		
			table.onReposition -= OnReposition;
		}
		
		if (escortAndGuideMarkTable != null) {
			UITable table = escortAndGuideMarkTable.GetComponent<UITable> ();
		
			table.onReposition -= ResetEscortAndGuideMarkTable;
		}

	}

	/// <summary>
	/// Order matters: the name row builds the HUD and looks up tableTransform,
	/// escortAndGuideMarkTable and titlePanelTransf, which the escort and title steps then use.
	/// </summary>
	public void InitPlayerNameAndTitle (SimpleXYPlayerDto simpleXYPlayerDto = null)
	{
		_simpleXYPlayerDto = simpleXYPlayerDto;

		// Only the local player's plate listens for renames and owns the escort callback; since
		// the callback is set with =, the last local plate initialized replaces any earlier one.
		if (IsPlayerSelf (_simpleXYPlayerDto)) {
			PlayerModel.Instance.OnPlayerChangeName += OnPlayerChangeName;

			MissionGuidePathFinder.Instance.callShowEscortMark = CallShowEscortMark;
		}
		// GM and instructor players take the icon layout whatever their vipId; InitVipNameAndMark
		// then picks the "instructor" or "gm" sprite.
		if (simpleXYPlayerDto.gm) {
			ForGmaeWorker (simpleXYPlayerDto);
			return;
		} else if (simpleXYPlayerDto.instructor) {
			ForGmaeWorker (simpleXYPlayerDto);
			return;
		}
		// A vipId above zero picks the panel with a VIP icon; zero or less picks the plain label.
		if (simpleXYPlayerDto.vip.vipId > 0) {
			InitVipNameAndMark (simpleXYPlayerDto);
		} else {
			InitNameOrMark (simpleXYPlayerDto);
		}
	
		if (null != simpleXYPlayerDto) {
			CheckPlayerInEscort (simpleXYPlayerDto);
		}
		SetAblePlayerTitle ();
	}

	/// <summary>
	/// Same tail as InitPlayerNameAndTitle, with the icon layout forced on.
	/// </summary>
	private void ForGmaeWorker (SimpleXYPlayerDto _tempDto)
	{
		InitVipNameAndMark (_tempDto);

		if (null != _tempDto) {
			CheckPlayerInEscort (_tempDto);
		}
		
		SetAblePlayerTitle ();
	}

	/// <summary>
	/// titleId 0 passes type 3, which hides the title panel and lowers the marker table; any other
	/// titleId passes type 2, which shows the DTO's title.
	/// </summary>
	void SetAblePlayerTitle ()
	{
		if (_simpleXYPlayerDto.titleId == 0) {
			InitTitleOrHideTitle (_simpleXYPlayerDto.id, _simpleXYPlayerDto.title, 3);
		} else {
			InitTitleOrHideTitle (_simpleXYPlayerDto.id, _simpleXYPlayerDto.title, 2);
		}
	}
	//没有VIP标识
	private void InitNameOrMark (SimpleXYPlayerDto simpleXYPlayerDto = null)
	{
		// Reuses an existing "PlayerHUD" child, so a rebuild after a VIP change replaces only the
		// Mark_1 row and does not stack a second HUD.
		playerHUD = transform.Find ("PlayerHUD");
		if (null == playerHUD) {
			npcNameOrMarkPrefab = ResourcePoolManager.Instance.SpawnUIPrefab ("Prefabs/NpcUI/PlayerHUD") as GameObject;
		
			playerHUD = (Utility.AddChild (gameObject, npcNameOrMarkPrefab, 0, 0, 0)).transform;
		
			playerHUD.gameObject.name = "PlayerHUD";
		}

		tableTransform = playerHUD.Find ("Table");

		escortAndGuideMarkTable = playerHUD.Find ("EscortAndGuideMark");
		
		npcNameLbl = ResourcePoolManager.Instance.SpawnUIPrefab ("Prefabs/NpcUI/NpcNameLabel") as GameObject;
		
		// NGUITools.AddChild clones the label prefab under Table.
		GameObject label = NGUITools.AddChild (tableTransform.gameObject, npcNameLbl);
		titlePanelTransf = playerHUD.Find ("TitlePanel");
		
		if (titlePanelTransf != null) {
			titleTransf = titlePanelTransf.Find ("title");
		}
	
		// Shrinks the pixel-sized NGUI widget down to world scale; z is zeroed to keep it flat.
		label.transform.localScale = new Vector3 (0.015f, 0.015f, 0);

		// Mark_1 is the name that the VIP and rename handlers look up to find and replace this
		// row.
		label.name = "Mark_1";
		
		Transform npcName;
		UILabel uiL;
		
		// If the label lacks "NpcNameLabel2" or its UILabel, the method returns before placing the
		// HUD and laying out the table.
		npcName = label.transform.Find ("NpcNameLabel2");

		if (null == npcName) {
			return;
		}
		
		uiL = npcName.GetComponent<UILabel> ();

		if (null == uiL) {
			return;
		}
		
		if (simpleXYPlayerDto != null) {
			if (IsPlayerSelf (simpleXYPlayerDto)) {
				// The NGUI color tag tints the local player's own name; its HUD is also moved to
				// the CustomOverlay layer.
				uiL.text = "[00deff]" + simpleXYPlayerDto.nickname;
				if (playerHUD != null) {
					int layer = LayerMask.NameToLayer ("CustomOverlay");
					NGUITools.SetLayer (playerHUD.gameObject, layer);
				}
			} else {
				uiL.text = simpleXYPlayerDto.nickname;
				// For other players the Mark_3 battle marker follows the DTO's game flag.
				CheckPlayerInBattle (escortAndGuideMarkTable, simpleXYPlayerDto);
			}
		}
		
		Vector3 position = FindTheNpcPositionInTheWorld ();

		playerHUD.position = position;

		UITable table = tableTransform.GetComponent<UITable> ();

		// Subscribe first, then request layout, so the centering handler runs after the table's
		// next layout.
		table.onReposition += OnReposition;

		table.repositionNow = true;

		// Registers the HUD with PlayerModel.
		PlayerModel.Instance.SetPlayerNameMark (playerHUD.gameObject);
	}
	//有VIP标识
	private void InitVipNameAndMark (SimpleXYPlayerDto simpleXYPlayerDto = null)
	{
		GameObject thisObj = gameObject;
		
		playerHUD = thisObj.transform.Find ("PlayerHUD");
		
		if (null == playerHUD) {
			npcNameOrMarkPrefab = ResourcePoolManager.Instance.SpawnUIPrefab ("Prefabs/NpcUI/PlayerHUD") as GameObject;
		
			playerHUD = (Utility.AddChild (thisObj, npcNameOrMarkPrefab, 0, 0, 0)).transform;
		
			playerHUD.gameObject.name = "PlayerHUD";
		}

		tableTransform = playerHUD.Find ("Table");

		escortAndGuideMarkTable = playerHUD.Find ("EscortAndGuideMark");
		
		npcNamePanel = ResourcePoolManager.Instance.SpawnUIPrefab ("Prefabs/NpcUI/NpcNamePanel") as GameObject;
		
		GameObject label = NGUITools.AddChild (tableTransform.gameObject, npcNamePanel);

		label.name = "Mark_1";

	
		label.transform.localScale = new Vector3 (0.015f, 0.015f, 0);

		titlePanelTransf = playerHUD.Find ("TitlePanel");

		if (titlePanelTransf != null) {
			titleTransf = titlePanelTransf.Find ("title");
		}
		
		UISprite uiSprite = label.transform.Find ("SpriteName").GetComponent<UISprite> ();
		
		// Icon priority is instructor, then GM, then VIP level; for example vipId 3 gives "vip3".
		// MakePixelPerfect then sizes the widget to that sprite.
		if (uiSprite != null) {
			if (simpleXYPlayerDto != null) {
				if (simpleXYPlayerDto.instructor) {
					uiSprite.spriteName = "instructor";
				} else if (simpleXYPlayerDto.gm) {
					uiSprite.spriteName = "gm";
				} else {
					uiSprite.spriteName = "vip" + simpleXYPlayerDto.vip.vipId;
				}	
			}
			
			uiSprite.MakePixelPerfect ();
		}

		UILabel uiL;
		
		uiL = label.transform.Find ("NpcNameLabel").GetComponent<UILabel> ();

		if (null == uiL) {
			return;
		}

		if (simpleXYPlayerDto != null) {
			if (IsPlayerSelf (simpleXYPlayerDto)) {
				uiL.text = "[00deff]" + simpleXYPlayerDto.nickname;
				if (playerHUD != null) {
					int layer = LayerMask.NameToLayer ("CustomOverlay");
					NGUITools.SetLayer (playerHUD.gameObject, layer);
				}
			} else {
				uiL.text = simpleXYPlayerDto.nickname;
				CheckPlayerInBattle (escortAndGuideMarkTable, simpleXYPlayerDto);
			}
		}
		
		Vector3 position = FindTheNpcPositionInTheWorld ();

		playerHUD.position = position;

		PlayerModel.Instance.SetPlayerNameMark (playerHUD.gameObject);

		UITable table = tableTransform.GetComponent<UITable> ();

		table.onReposition += OnReposition;

		table.repositionNow = true;


	}

	/// <summary>
	/// In scene type 8 another player with escortId 1 or more gets an escort marker; in any other
	/// scene such a player's marker is removed. The local player is skipped in both branches, since
	/// CallShowEscortMark drives its marker.
	/// </summary>
	public void CheckPlayerInEscort (SimpleXYPlayerDto simpleXYPlayerDto)
	{
		SceneDto sceneDto = WorldManager.Instance.getWorldModel ().GetSceneDto ();

		if (sceneDto.sceneMap.sceneType == 8) {
			if (PlayerModel.Instance.GetPlayer ().id == simpleXYPlayerDto.id) {
				return;
			}

			if (simpleXYPlayerDto.escortId < 1) {
				return;
			}

			InitEscortMark (simpleXYPlayerDto);
		} else {
			if (PlayerModel.Instance.GetPlayerId () == simpleXYPlayerDto.id) {
				return;
			} 
			
			if (simpleXYPlayerDto.escortId < 1) {
				return;
			}

			DestroyEscortMark ();
		}
	}
	
	/// <summary>
	/// On show, creates the marker or refreshes its sprite, then sets its circle arrows from
	/// isMove; in both cases an existing marker is then toggled and its table laid out again.
	/// Hiding with no marker does nothing.
	/// </summary>
	void CallShowEscortMark (bool isShow, bool isMove)
	{
		if (isShow) {
			if (_escortMark == null) {
				InitEscortMark (_simpleXYPlayerDto);
			} else {
				ChangeEscortMark ();
			}
			
			ChangeEscortMarkCricle (isMove);
		}

		if (_escortMark == null) {
			return;
		}
		
		_escortMark.gameObject.SetActive (isShow);

		SetTable (escortAndGuideMarkTable);
	}

	/// <summary>
	/// Places the marker 0.6 above the prefab's own offset at scale 0.02; nothing is created if the
	/// HUD has no marker table.
	/// </summary>
	void InitEscortMark (SimpleXYPlayerDto simpleXYPlayerDto)
	{
		GameObject _escortPrefab = ResourcePoolManager.Instance.SpawnUIPrefab ("Prefabs/Module/EscortPrefab/EscortMark") as GameObject;

		if (escortAndGuideMarkTable != null) {
			_escortMark = NGUITools.AddChild (escortAndGuideMarkTable.gameObject, _escortPrefab);
			
			_escortMark.transform.localPosition = new Vector3 (_escortPrefab.transform.localPosition.x, _escortPrefab.transform.localPosition.y + 0.6f, _escortPrefab.transform.localPosition.z);

			_escortMark.transform.localScale = new Vector3 (0.02f, 0.02f, 0);
			_escortMark.name = "EscortMark";
			ChangeEscortMark ();

			SetTable (escortAndGuideMarkTable);
		}
	}

	/// <summary>
	/// Toggles both arrows together; when asked to show and the left arrow is already active, it
	/// returns and leaves them as they are.
	/// </summary>
	void ChangeEscortMarkCricle (bool b)
	{
		if (_escortMark == null) {
			return;
		}

		EscortMark _escortMarkScript = _escortMark.GetComponent<EscortMark> ();

		if (null != _escortMarkScript) {
			if (b && _escortMarkScript.zzLeft.gameObject.activeSelf) {
				return;
			}
			
			_escortMarkScript.zzLeft.gameObject.SetActive (b);
			_escortMarkScript.zzRight.gameObject.SetActive (b);
		}
	}
	
	/// <summary>
	/// The local player's type comes from the escort module's tool ids, everyone else's from
	/// escortId; only values 1 to 5 pick a sprite, and any other value keeps the current one.
	/// </summary>
	void ChangeEscortMark ()
	{
		if (_escortMark == null) {
			return;
		}

		EscortMark _escortMarkScript = _escortMark.GetComponent<EscortMark> ();

		if (null == _escortMarkScript) {
			return;
		}
		
		UISprite mark = _escortMarkScript.mark;
		
		if (null == mark) {
			return;
		}

		int type = -1;

		if (IsPlayerSelf (_simpleXYPlayerDto)) {
			type = ProxyEscortModule.MyEscortDto.toolIds;
		} else {
			type = _simpleXYPlayerDto.escortId;
		}
		
		switch (type) {
		case 1:
			mark.spriteName = "forageMark";
			break;
		case 2:
			mark.spriteName = "woodMark";
			break;
		case 3:
			mark.spriteName = "stoneMark";
			break;
		case 4:
			mark.spriteName = "clothMark";
			break;
		case 5:
			mark.spriteName = "pearlMark";
			break;
		}
	}

	/// <summary>
	/// Finds the marker by the "EscortMark" name set in InitEscortMark.
	/// </summary>
	public void DestroyEscortMark ()
	{
		if (escortAndGuideMarkTable == null) {
			return;
		}
		
		if (escortAndGuideMarkTable.Find ("EscortMark")) {
			NGUITools.Destroy (escortAndGuideMarkTable.Find ("EscortMark").gameObject);
		}
	}


	/// <summary>
	/// Same one-shot centering as OnReposition but for any table, handed to the handler through
	/// newTransf.
	/// </summary>
	void SetTable (Transform transf)
	{
		newTransf = transf;

		UITable table = newTransf.GetComponent<UITable> ();
		
		if (table != null) {
			table.onReposition += OnRePosition;
			
			table.repositionNow = true;
		}
		
	}

	void OnRePosition ()
	{
		if (newTransf != null) {
			Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds (newTransf);

			newTransf.localPosition = new Vector3 (-bounds.extents.x, newTransf.localPosition.y, newTransf.localPosition.z);
		}

		UITable table = newTransf.GetComponent<UITable> ();
		
		table.onReposition -= OnRePosition;
	}
	
	/// <summary>
	/// The Mark_3 sprite is enabled exactly when the DTO's game flag is set; a missing table or
	/// Mark_3 is skipped.
	/// </summary>
	void CheckPlayerInBattle (Transform _table, SimpleXYPlayerDto dto)
	{
		if (dto.game) {
			if (_table != null) {
				Transform _mark_3 = _table.Find ("Mark_3");

				if (_mark_3 != null) {
					_mark_3.GetComponent<UISprite> ().enabled = true;
				}
			}
		} else {
			if (_table != null) {
				Transform _mark_3 = _table.Find ("Mark_3");
				
				if (_mark_3 != null) {
					_mark_3.GetComponent<UISprite> ().enabled = false;
				}
			}
		}
	}


	/// <summary>
	/// Copies the camera rotation so the HUD always faces the view; LateUpdate runs after the
	/// Update calls in which the camera may have moved.
	/// </summary>
	void LateUpdate ()
	{
		if (null != playerHUD) {
			if (null != LayerManager.Instance.getWorldCamera ()) {
				playerHUD.transform.rotation = LayerManager.Instance.getWorldCamera ().transform.rotation;
			}
		}
	}
	
	/// <summary>
	/// Returns the origin if the player's object is not spawned. A "Mount_HUD" anchor gets 0.1
	/// added, otherwise the root gets headToMarkDistance. Example: root at y 0 gives 1.8; a
	/// Mount_HUD at y 2.3 gives 2.4.
	/// </summary>
	Vector3 FindTheNpcPositionInTheWorld ()
	{
		GameObject go = WorldManager.Instance.GetWorldView ().GetPlayerObject (_simpleXYPlayerDto.id);

		if (null == go) {
			return Vector3.zero;
		}
		
		Transform mountHud = Utility.GetChildTransform (go.GetComponent<PlayerView> ().GetPlayerObject ().transform, "Mount_HUD");
		
		Vector3 position;

		position = new Vector3 ();

		if (null == mountHud) {
			Transform temp = go.transform;
		
			mountHud = temp;
		
			mountHud.position = new Vector3 (temp.position.x, temp.position.y, temp.position.z);
		
			position = new Vector3 (mountHud.position.x, mountHud.position.y + headToMarkDistance, mountHud.position.z);
		} else {
			position = new Vector3 (mountHud.position.x, mountHud.position.y + 0.1f, mountHud.position.z);
		}
	
		return position;
	}

	/// <summary>
	/// Local player only: destroys Mark_1 and rebuilds it with the layout that matches the new VIP
	/// id, zero meaning the plain label.
	/// </summary>
	private void OnVipChanged (VipDto vipDto)
	{
		if (IsPlayerSelf (_simpleXYPlayerDto)) {
			_simpleXYPlayerDto.vip = vipDto;

			if (vipDto.vip.id == 0) {
				if (null == tableTransform) {
					return;
				}
				
				GameObject label = tableTransform.Find ("Mark_1").gameObject;

				if (null != label) {
					NGUITools.Destroy (label);
				}

				InitNameOrMark (_simpleXYPlayerDto);
			} else {
				if (null == tableTransform) {
					return;
				}
				
				GameObject label = tableTransform.Find ("Mark_1").gameObject;
				
				if (null != label) {
					NGUITools.Destroy (label);
				}
				
				// The world layer is activated before the icon layout is rebuilt.
				LayerManager.Instance.getWorldLayer ().SetActive (true);
				
				InitVipNameAndMark (_simpleXYPlayerDto);
			}
		}
	}

	/// <summary>
	/// Unlike OnVipChanged, this rebuilds only when a Mark_1 row already exists, so a plate whose
	/// row was never built stays empty.
	/// </summary>
	private void OtherPlayerVipChanged (VipDto _vipDto)
	{
		if (_vipDto.playerId != _simpleXYPlayerDto.id) {
			return;
		}

		_simpleXYPlayerDto.vip = _vipDto;

		if (null == tableTransform) {
			GameDebuger.Log ("can't find table in PlayerHUD", true);
			return;
		}

		Transform label = tableTransform.Find ("Mark_1");
		
		if (_vipDto.vip.id == 0) {
			if (null != label) {
				NGUITools.Destroy (label.gameObject);
				
				InitNameOrMark (_simpleXYPlayerDto);
			}
		} else {
			if (null != label) {
				NGUITools.Destroy (label.gameObject);
				
				InitVipNameAndMark (_simpleXYPlayerDto);
			}
		}
	}

	/// <summary>
	/// The hero-top marker is stored in PlayerModel.heroTopSprite; it is created on the first show
	/// and afterwards only shown, hidden or re-sprited.
	/// </summary>
	void CallShowHeroTop (bool _isShow, string _spriteName)
	{
		if (!IsPlayerSelf (_simpleXYPlayerDto)) {
			return;
		}
		
		heroTopPrefab = PlayerModel.Instance.heroTopSprite;

		if (_isShow) {
			
			if (null == heroTopPrefab) {

				if (escortAndGuideMarkTable != null) {

					heroTopPrefab = Utility.AddChild (escortAndGuideMarkTable.gameObject, _heroTopPrefab, 0, 0, 0);
					heroTopPrefab.name = "Mark_2";

					PlayerModel.Instance.heroTopSprite = heroTopPrefab;
			
					heroTopPrefab.transform.localScale = new Vector3 (0.02f, 0.02f, 0);

					heroTopPrefab.GetComponent<HeroTopSprite> ().ChangePictureSprtie (_spriteName);

					UITable table = escortAndGuideMarkTable.GetComponent<UITable> ();

					table.onReposition += ResetEscortAndGuideMarkTable;

					table.repositionNow = true;
				}else{

					// When this plate has no marker table, the marker goes under the hero view's
					// "NameOrMark" child instead.
					if(WorldManager.Instance.GetHeroView()==null){
						return;
					}
					playerHUD = WorldManager.Instance.GetHeroView().transform.Find("NameOrMark");
					escortAndGuideMarkTable = playerHUD.transform.Find ("EscortAndGuideMark");
					heroTopPrefab = Utility.AddChild (escortAndGuideMarkTable.gameObject, _heroTopPrefab, 0, 0, 0);
					heroTopPrefab.name = "Mark_2";
					
					PlayerModel.Instance.heroTopSprite = heroTopPrefab;
					
					heroTopPrefab.transform.localScale = new Vector3 (0.02f, 0.02f, 0);
					
					heroTopPrefab.GetComponent<HeroTopSprite> ().ChangePictureSprtie (_spriteName);
					
					UITable table = escortAndGuideMarkTable.GetComponent<UITable> ();
					
					table.onReposition += ResetEscortAndGuideMarkTable;
					
					table.repositionNow = true;
				}
			}else if(null!=heroTopPrefab){

				// An already visible marker returns here without taking the new sprite.
				if(heroTopPrefab.activeSelf){
					return;
				}

				heroTopPrefab.SetActive(true);
				heroTopPrefab.GetComponent<HeroTopSprite>().ChangePictureSprtie(_spriteName);

				if(null!=escortAndGuideMarkTable){
					UITable table = escortAndGuideMarkTable.GetComponent<UITable>();
					
					// Layout runs at once here, so the centering is applied directly afterwards
					// instead of waiting for onReposition.
					table.Reposition();
				}
				
				ResetEscortAndGuideMarkTable();
				
			}

		} else {
			
			// Hide requests are ignored while auto hang-up is active, so its marker stays on
			// screen.
			if (PlayerModel.Instance.IsAutoHangUp ()) {
				return;
			}

			if (null != heroTopPrefab) {
				if(!heroTopPrefab.activeSelf){
					return;
				}

				heroTopPrefab.SetActive (false);
				
				if (escortAndGuideMarkTable != null) {
					UITable table = escortAndGuideMarkTable.GetComponent<UITable> ();
					
					table.Reposition();
				}
				
				ResetEscortAndGuideMarkTable();
			}
		}
	}

	/// <summary>
	/// Same create-or-reuse steps as CallShowHeroTop with the fixed "autoHangUp" sprite, then sets
	/// the marker's active state to isShow.
	/// </summary>
	void PlayerAutoHangUp (bool isShow)
	{
		
		string _spriteName = "autoHangUp";
		
		heroTopPrefab = PlayerModel.Instance.heroTopSprite;
		
		if (isShow) {
			if (null == heroTopPrefab) {

				if (escortAndGuideMarkTable != null) {
					heroTopPrefab = Utility.AddChild (escortAndGuideMarkTable.gameObject, _heroTopPrefab, 0, 0, 0);
					heroTopPrefab.name = "Mark_2";

					PlayerModel.Instance.heroTopSprite = heroTopPrefab;

					heroTopPrefab.transform.localScale = new Vector3 (0.02f, 0.02f, 0);

					heroTopPrefab.GetComponent<HeroTopSprite> ().ChangePictureSprtie (_spriteName);

					UITable table = escortAndGuideMarkTable.GetComponent<UITable> ();

					table.onReposition += ResetEscortAndGuideMarkTable;

					table.repositionNow = true;
				}
			} else {
				heroTopPrefab.GetComponent<HeroTopSprite> ().ChangePictureSprtie (_spriteName);
			}
		}
		
		if (null != heroTopPrefab) {
			heroTopPrefab.SetActive (isShow);
		}
	}

	/// <summary>
	/// One-shot centering for the marker table, removed after each run just as OnReposition is.
	/// </summary>
	void ResetEscortAndGuideMarkTable ()
	{
		if (escortAndGuideMarkTable != null) {
			Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds (escortAndGuideMarkTable.transform);

			escortAndGuideMarkTable.transform.localPosition = new Vector3 (-bounds.extents.x, escortAndGuideMarkTable.transform.localPosition.y, escortAndGuideMarkTable.transform.localPosition.z);

			UITable table = escortAndGuideMarkTable.GetComponent<UITable> ();
			
			table.onReposition -= ResetEscortAndGuideMarkTable;
		}

	}


	#region 修改玩家名字

	/// <summary>
	/// Writes the new name into the first UILabel under Mark_1, including inactive ones, tinted for
	/// the local player and white for others, then centers the row again.
	/// </summary>
	private void OnPlayerChangeName (string _playerId, string _newNickName)
	{
		if (_playerId != _simpleXYPlayerDto.id) {
			return;
		}

		if (null != tableTransform) {
			Transform mark_1 = tableTransform.Find ("Mark_1");

			if (null == mark_1) {
				return;
			}
			
			UILabel[] labels = mark_1.GetComponentsInChildren<UILabel> (true);
		
			if (null != labels && labels.Length > 0) {
				if (_playerId == PlayerModel.Instance.GetPlayerId ()) {
					labels [0].text = "[00deff]" + _newNickName;
				} else {
					labels [0].text = "[ffffff]" + _newNickName;
				}

				UITable table = tableTransform.GetComponent<UITable> ();
				
				table.onReposition += OnReposition;
				
				table.repositionNow = true;
			}
		}
	}

	#endregion

	/// <summary>
	/// Toggles the Mark_3 sprite like CheckPlayerInBattle, re-reads the marker table from the HUD
	/// and lays it out again.
	/// </summary>
	public void ChangeBattleType (bool b)
	{
		if (playerHUD != null) {
			Transform table_mark3 = playerHUD.Find ("EscortAndGuideMark");

			if (table_mark3 != null) {
				GameObject mark_3 = table_mark3.Find ("Mark_3").gameObject;
		
				if (null != mark_3) {
					UISprite sprite = mark_3.GetComponent<UISprite> ();

					if (sprite != null) {
						sprite.enabled = b;
					}

					escortAndGuideMarkTable = table_mark3;
					
					UITable table = escortAndGuideMarkTable.GetComponent<UITable> ();
					
					table.onReposition += ResetEscortAndGuideMarkTable;
					
					table.repositionNow = true;
				}
			}
		}
	}

	/// <summary>
	/// Types 1 and 2 show a title and any other type hides the panel. Type 1 returns without change
	/// when the player already has an equipped title (titleId not 0), so it never overrides that
	/// title.
	/// </summary>
	public void InitTitleOrHideTitle (string _playerId, Title _title, int _type)
	{
		if (_simpleXYPlayerDto.id != _playerId) {
			return;
		}

		if (null != playerHUD) {
			if (null == titlePanelTransf) {
				GameDebuger.Log ("can't find titlepanel in PlayerHUD", true);
				return;
			}
			Transform escortAndGuideMarkTable_temp = null;

			if (escortAndGuideMarkTable != null) {
				escortAndGuideMarkTable_temp = escortAndGuideMarkTable;
			}

			if (titlePanelTransf != null) {

				titlePanelTransf.localScale = new Vector3 (0.015f, 0.015f, 0);
			
				if (_type == 1 || _type == 2) {
					
					// A null title hides the panel even for a show request.
					if (null == _title) {
						titlePanelTransf.gameObject.SetActive (false);
						return;
					}
					if (_type == 1) {
						if (PlayerModel.Instance.GetPlayerId () == _playerId) {
							if (PlayerModel.Instance.GetPlayer ().titleId != 0) {
								return;
							}
						} else {
							if (_simpleXYPlayerDto.titleId != 0) {
								return;
							}
						}
					}


					titlePanelTransf.gameObject.SetActive (true);
					
					if (null == titleTransf) {
						GameDebuger.Log ("can't find title in PlayerHUD", true);
						return;
					}
					
					UILabel titleLabel = null;
					
					if (titleTransf != null) {
						titleLabel = titleTransf.GetComponent<UILabel> ();
					}
					
					if (titleLabel != null) {
						string titleName = _title.name;
						
						// Outside guild battle, only a type-2 title of a guild member becomes
						// guild name, localized suffix and guild position, in purple. Inside guild
						// battle, any guild member shows that text, green for allies, the player's
						// own guild or the local player and red for everyone else.
						if (!GuildBattleModel.Instance.InGuildBattleScene ()) {
							if (_title.titleType == 2 && !string.IsNullOrEmpty (_simpleXYPlayerDto.guildId)) {
								titleName = _simpleXYPlayerDto.guildName;
								titleName += I18nMessagesManager.gettext ("帮");
								GuildPosition _guildPosition = DataCache.getDtoByCls<GuildPosition> (_simpleXYPlayerDto.position);
								titleName = titleName + _guildPosition.name;
							}
							titleLabel.text = "[b94dfe]<" + titleName + ">[-]";
						} else {
							if (!string.IsNullOrEmpty (_simpleXYPlayerDto.guildId)) {
								titleName = _simpleXYPlayerDto.guildName;
								titleName += I18nMessagesManager.gettext ("帮");
								GuildPosition _guildPosition = DataCache.getDtoByCls<GuildPosition> (_simpleXYPlayerDto.position);
								titleName = titleName + _guildPosition.name;
							}
							if (GuildModel.Instance.isAlliance (_simpleXYPlayerDto.guildId) || _simpleXYPlayerDto.guildId == ((GuildBaseDto)GuildModel.Instance.getMyGuildInfo ()).guildId || _simpleXYPlayerDto.id == PlayerModel.Instance.GetPlayerId ()) {
								titleLabel.text = "[00ff00]<" + titleName + ">[-]";
							} else {
								titleLabel.text = "[ff0000]<" + titleName + ">[-]";
							}
						}
					}
				
					// With a title shown the markers sit above it at 0.77; when it is hidden they
					// drop to 0.37. x and z are kept from the table's current position.
					titlePanelTransf.localPosition = new Vector3 (0, 0.6f, 0);
				

					if (escortAndGuideMarkTable != null) {
						escortAndGuideMarkTable.transform.localPosition = new Vector3 (escortAndGuideMarkTable_temp.localPosition.x, 0.77f, escortAndGuideMarkTable_temp.localPosition.z);
					}
				} else {
					if (escortAndGuideMarkTable != null) {
						escortAndGuideMarkTable.transform.localPosition = new Vector3 (escortAndGuideMarkTable_temp.localPosition.x, 0.37f, escortAndGuideMarkTable_temp.localPosition.z);
					}

					titlePanelTransf.gameObject.SetActive (false);
				}
			}
		}
	}

	/// <summary>
	/// True when the DTO's id equals the local player's id.
	/// </summary>
	private bool IsPlayerSelf (SimpleXYPlayerDto _tempDto)
	{
		if (_tempDto.id == PlayerModel.Instance.GetPlayerId ()) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// Places the HUD over the character again, for example after its model moves; if no HUD is
	/// stored it looks for a "NameOrMark" child.
	/// </summary>
	public void UpdatePlayerNameAndTtilePosition (string playerId_)
	{
		if (_simpleXYPlayerDto.id != playerId_) {
			return;
		} 

		if (null == playerHUD) {
			playerHUD = transform.FindChild ("NameOrMark");
		}

		if (null != playerHUD) {
			Vector3 position = FindTheNpcPositionInTheWorld ();
			
			playerHUD.position = position;
		}
	}
}
