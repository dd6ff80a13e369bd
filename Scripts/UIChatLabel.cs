/*
 * Lays out one chat record as NGUI child widgets under this object: a channel prefix, optional
 * speaker badges and clickable names, then each content item as text labels, emoji sprites or
 * clickable item links. Changing a layout property or the record only marks the label dirty, and
 * ForceUpdate then rebuilds it by destroying every child and running Layout from the origin. Text
 * wraps to a new line, fontSize lower, when x passes maxWidth unless hasNoMaxWidthLimit is set. A
 * separate total pixel budget, maxWidthInPixel, ends layout early once it is spent. Clicks on
 * linked labels come back to the handlers here, which forward the stored data through the static
 * delegates or the per-instance link delegate.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using com.obrevel.xy.modules.player.dto;
using cn.gecko.player.data;

public class UIChatLabel : MonoBehaviour
{
	public const int DefaultFontSize = 20;

	public const float DefaultMaxWidth = 200f;

	public UIFont font;

	public UIAtlas atlas;

	public UIAtlas chatAtlas;

	public UIAtlas chatAtlasVip;

	/// <summary>
	/// When true, Start does not mark the label dirty, so the first ForceUpdate rebuilds only if a
	/// property or the record has been changed.
	/// </summary>
	public bool ignoreMarkChangedOnStart;

	/// <summary>
	/// These click delegates are static, so every UIChatLabel instance shares them and the last
	/// assignment wins; only onLinkedControlClicked belongs to one instance.
	/// </summary>
	public static UIChatLabel.OnPlayerNameClicked onPlayerNameClicked = null;

	public static UIChatLabel.OnEquipmentClicked onEquipmentClicked = null;

	public static UIChatLabel.OnSystemEquipmentClicked onSystemEquipmentClicked = null;

	public static UIChatLabel.OnSystemPetClicked onSystemPetClicked = null;

	public static UIChatLabel.OnShowPetClicked onShowPetClicked = null;

	public static UIChatLabel.OnShowPropClicked onShowPropClicked = null;

	public static UIChatLabel.OnShowEquipmentClicked onShowEquipmentClicked = null;
	
	public UIChatLabel.OnLinkedControlClicked onLinkedControlClicked = null;

	/// <summary>
	/// Held weakly so the label does not keep a chat record alive; read it through chatRecord,
	/// which returns null once the record has been collected.
	/// </summary>
	private WeakReference _record;

	private Transform mTrans;

	private GameObject mCacheGameObject;

	/// <summary>
	/// Dirty flag: set by the property setters, Start and MarkAsChanged, and cleared only in
	/// _ForceUpdate just before Rebuild.
	/// </summary>
	private bool bChanged;

	/// <summary>
	/// Total pixel budget for everything printed, summed across all lines rather than per line;
	/// zero or less disables it, because AddToTempPixel and TestLimitForTest both return early
	/// then.
	/// </summary>
	[HideInInspector, SerializeField]
	private float mMaxWidthInPixel;
	
	/// <summary>
	/// When true, PrintTextType, PrintEmojiType and PrintSpriteNameForOther never wrap at maxWidth,
	/// so all output stays on the first line; the pixel budget still applies.
	/// </summary>
	[HideInInspector, SerializeField]
	private bool mHasNoMaxWidthLimit;

	/// <summary>
	/// Width charged to the budget by the last completed layout; TestLimitForTest measures against
	/// it.
	/// </summary>
	private float mWidthInPixel = 0f;
	
	/// <summary>
	/// Running total charged by AddToTempPixel during one layout; Rebuild copies it into
	/// mWidthInPixel and resets it to zero.
	/// </summary>
	private float mTempWidthInPixel = 0f;

	/// <summary>
	/// Also the line height: each wrap lowers y_ by this much, and measured text widths and label
	/// scales are multiplied by it.
	/// </summary>
	[HideInInspector, SerializeField]
	private int mFontSize = DefaultFontSize;

	/// <summary>
	/// Wrap threshold for the pen's x position on each line, in the same units as x_; it is
	/// separate from the total budget in maxWidthInPixel.
	/// </summary>
	[HideInInspector, SerializeField]
	private float mMaxWidth = DefaultMaxWidth;

	public static UnityEngine.Color WorldColor = new UnityEngine.Color (255 / 255f, 116 / 255f, 116 / 255f);//red

	public static UnityEngine.Color GuildColor = new UnityEngine.Color (135 / 255f, 232 / 255f, 119 / 255f);//green

	public static UnityEngine.Color PrivalColor = new UnityEngine.Color (188 / 255f, 164 / 255f, 1);//violet

	public static UnityEngine.Color SystemColor = new UnityEngine.Color (107 / 255f, 1, 92 / 255f);//chartreuse;

	public static UnityEngine.Color NameColor = new UnityEngine.Color (0, 222 / 255f, 1f);//blue

	public Transform cachedTransform
	{
		get
		{
			return mTrans;
		}
	}
	
	public bool hasNoMaxWidthLimit 
	{
		get 
		{
			return mHasNoMaxWidthLimit;
		}
		set
		{
			// Only a real change marks the label dirty; assigning the same value leaves the last
			// layout in place.
			if(mHasNoMaxWidthLimit != value)
			{
				mHasNoMaxWidthLimit = value;
				bChanged = true;	
			}
		}
	}
	
	public float maxWidthInPixel 
	{
		get 
		{
			return mMaxWidthInPixel;
		}
		set
		{
			if(mMaxWidthInPixel != value)
			{
				mMaxWidthInPixel = value;
				bChanged = true;	
			}	
		}	
	}

	public float maxWidth 
	{
		get
		{
			return mMaxWidth;	
		}
		set
		{	
			if( mMaxWidth != value)
			{
				mMaxWidth = value;
				bChanged = true;	
			}
		}
	}

	public int fontSize
	{
		get
		{
			return mFontSize;
		}
		set
		{
			if (mFontSize != value)
			{
				mFontSize = value;
				bChanged = true;
			}
		}
	}

	public ChatRecord chatRecord
	{
		get 
		{
			if(_record != null && _record.IsAlive)
			{
				return _record.Target as ChatRecord;
			}
			return null;
		}
		set 
		{
			// Clearing the record does not set the dirty flag, so widgets from the previous record
			// stay until a rebuild is triggered some other way.
			if(value == null)
			{
				_record = null;	
			}
			else if(_record != null)
			{
				// When the old target was collected, IsAlive is false and the new record is
				// stored in its place. Setting null first clears the reference, so the next
				// assignment makes a new one.
				if(!_record.IsAlive || _record.Target != value)
				{
					_record.Target = value;
					bChanged = true;
				}
			}
			else
			{
				_record = new WeakReference(value);
				bChanged = true;
			}
		}
	}

	private void Awake()
	{
		// Cached here because Cleanup and the widget factories use mTrans and mCacheGameObject;
		// they are null until Awake runs.
		mCacheGameObject = base.gameObject;
		mTrans = base.transform;
	}

	private void Start()
	{
		if(!ignoreMarkChangedOnStart)
			bChanged = true;
	}

	private void _ForceUpdate()
	{
		// Nothing happens when the label is not dirty. The flag is cleared before Rebuild, so a
		// change made during the rebuild marks it dirty again for the next call.
		if(this.bChanged)
		{
			this.bChanged = false;
			this.Rebuild();
		}
	}
	
	private void OnDestroy()
	{
		font = null;
		atlas = null;
	}

	private void Rebuild()
	{
		// Order matters: Cleanup zeroes mWidthInPixel, Layout accumulates into mTempWidthInPixel,
		// and only after Layout returns does mWidthInPixel hold the finished total.
		this.Cleanup();
		this.Layout();
		this.mWidthInPixel = mTempWidthInPixel;
		this.mTempWidthInPixel = 0;
	}

	private void Cleanup()
	{
		// Destroys every child of this transform, not only the ones Layout created, so other
		// objects must not be parented here. It walks from the last index down so that indices of
		// children not yet visited stay valid while children are removed.
		int childCount = this.mTrans.GetChildCount();
		
		for (int i = childCount - 1; i >= 0; i--)
		{
			Transform child = this.mTrans.GetChild(i);
			if(child != null)
				NGUITools.Destroy(child.gameObject);
		}
		this.mWidthInPixel = 0;
	}

	private void Layout()
	{
		// With no record, or one that has been collected, the label stays empty after Cleanup.
		ChatRecord cr = chatRecord;
		if(cr == null)
			return;

		// x_ and y_ are the pen position, passed by reference through every Print method; y_ only
		// decreases, by fontSize per wrap.
		this.mTempWidthInPixel = 0f;
		float x_ = 0f;
		float y_ = 0f;
		Color _tmpColor = UnityEngine.Color.white;
		
		StringBuilder sbPrefix = new StringBuilder();
		bool isSystemPrefix = false;
		bool isPrivalType = false;
		bool isSysPrival = false;

		ChannelTalk ct_ = cr.ChannelTalk;
		
		// The channel picks the prefix text and the default color used for the prefix, the
		// separators and any general content without its own color. A record without a ChannelTalk
		// skips all of this and prints only its content items.
		if(ct_ != null)
		{
			if(ct_.channelType == (int)LiuLanSetting.CHAT_PROTO_TYPE.CHANNEL_WORLD)
			{
				_tmpColor = WorldColor;
				sbPrefix.Append(I18nMessagesManager.gettext("【世界】"));
			}
			else if(ct_.channelType == (int)LiuLanSetting.CHAT_PROTO_TYPE.CHANNEL_GUILD)
			{
				_tmpColor = GuildColor;
				sbPrefix.Append(I18nMessagesManager.gettext("【帮会】"));
			}
			else if(ct_.channelType == (int)LiuLanSetting.CHAT_PROTO_TYPE.CHANNEL_PRIVATE)
			{
				_tmpColor = PrivalColor;
				sbPrefix.Append(I18nMessagesManager.gettext("【私聊】"));
				isPrivalType = true;
			}
			else if(ct_.channelType == (int)LiuLanSetting.CHAT_PROTO_TYPE.CHANNEL_SYSTEM)
			{
				_tmpColor = SystemColor;
				sbPrefix.Append(I18nMessagesManager.gettext("【系统】"));
				isSystemPrefix = true;
				isSysPrival = true;
			}
			else
			{
				// An unknown channel type aborts the whole layout, leaving the label empty.
				Debug.LogError("channel type error!");
				return;
			}
			if(cr.UseSpecifiedColor)
				_tmpColor = cr.SpecifiedColor;

			// Every Print call returns false once the pixel budget is spent, and each caller stops
			// laying out at that point.
			if (!PrintTextType(sbPrefix.ToString(), _tmpColor, null, ref x_, ref y_))
				return;

			//print name
			if(!isPrivalType)
			{
				// System messages print nothing more here. Otherwise the sayer gets at most one
				// badge, chosen GM first, then guide, then VIP, followed by a clickable name and a
				// colon in the channel color.
				if(!isSystemPrefix && !string.IsNullOrEmpty(ct_.sayerName))
				{
					//GM lable or "指导员" lable or VIP lable;
					if(ct_.sayerGm)//GM
					{
						if (!PrintSpriteNameForOther("gm_on", 28, 15, ref x_, ref y_))
							return;
					}
					else if(ct_.sayerGuide) //"指导员"
					{
						if (!PrintSpriteNameForOther("instructor", 65, 20, ref x_, ref y_))
							return;
					}
					else if(IsSayerVip(ct_))//VIP
					{
						// sayerType 3 makes PrintSpriteNameForOther first check that the VIP
						// sprite exists, and skip the badge without stopping layout if it does
						// not.
						if (!PrintSpriteNameForOther("vip"+ct_.sayerVipId, 38, 15, ref x_, ref y_, 3))
							return;
					}
					//print player name
					if (!PrintNameType(ct_.sayerName, ct_.sayerId, NameColor, ref x_, ref y_))
						return;
					//print colon
					if (!PrintTextType(I18nMessagesManager.gettext("："), _tmpColor, null, ref x_, ref y_))
						return;
				}
			}
			else
			{
				if(!isSysPrival)
				{
					// In private chat the header depends on which side the local player is on. As
					// listener, the sayer is shown as in public channels; otherwise the listener's
					// badge and name are shown between the two fixed strings.
					string playerId_ = PlayerModel.Instance.GetPlayerId();
					if(playerId_ == ct_.listenerId)
					{
						//print player name
						if(!string.IsNullOrEmpty(ct_.sayerName))
						{
							//GM lable or "指导员" lable or VIP lable;
							if(ct_.sayerGm)//GM
							{
								if (!PrintSpriteNameForOther("gm_on", 28, 15, ref x_, ref y_))
									return;
							}
							else if(ct_.sayerGuide) //"指导员"
							{
								if (!PrintSpriteNameForOther("instructor", 65, 20, ref x_, ref y_))
									return;
							}
							else if(IsSayerVip(ct_))//VIP
							{
								if(!PrintSpriteNameForOther("vip"+ct_.sayerVipId, 38, 15, ref x_, ref y_, 3))
									return;
							}
							//print player name
							if (!PrintNameType(ct_.sayerName, ct_.sayerId, NameColor, ref x_, ref y_))
								return;
							//print colon
							if (!PrintTextType(I18nMessagesManager.gettext("："), _tmpColor, null, ref x_, ref y_))
								return;
						}
					}
					else
					{
						if(!string.IsNullOrEmpty(ct_.listenerName))
						{
							//print "你对" 
							if (!PrintTextType(I18nMessagesManager.gettext("你对"), _tmpColor, null, ref x_, ref y_))
								return;
							
							//GM lable or "指导员" lable or VIP lable;
							
							if(ct_.listenerGm)//GM
							{
								if (!PrintSpriteNameForOther("gm_on", 28, 15, ref x_, ref y_))
								{
									return;
								}
							}
							else if(ct_.listenerGuide) //"指导员"
							{
								if (!PrintSpriteNameForOther("instructor", 65, 20, ref x_, ref y_))
									return;
							}
							else if(IsListenerVip(ct_))
							{
								if (!PrintSpriteNameForOther("vip"+ct_.listenerVipId, 38, 15, ref x_, ref y_, 3))
									return;
							}
							//print player name
							if (!PrintNameType(ct_.listenerName, ct_.listenerId, NameColor, ref x_, ref y_))
								return;
							//print "说："
							if (!PrintTextType(I18nMessagesManager.gettext("说："), _tmpColor, null, ref x_, ref y_))
								return;
						}
					}
				}
			}
		}
		
		// Content items are drawn in list order from the current pen position; ChatType values
		// without a case are skipped.
		List<ChatData> allData = cr.AllData;
		if(allData == null)
		{
			return;
		}

		for(int i = 0, imax = allData.Count; i < imax; ++i)
		{
			ChatData curData = allData[i];
			switch(curData.ChatType)
			{
				case ChatData.TYPE_GENERAL:
					ChatGeneralData generalData = curData as ChatGeneralData;
					// A general item uses its own color when useColor is set, otherwise the
					// channel color.
					if (!PrintGeneralType(generalData, generalData.useColor ? generalData.color : _tmpColor, ref x_, ref y_))
						return;
					break;
				case ChatData.TYPE_EMOJI:
					if (!PrintEmojiType(curData as ChatEmojiData, ref x_, ref y_))
						return;
					break;
				case ChatData.TYPE_SYSTEM_EQUIPMENT:
					ChatSystemEquipmentData chso = curData as ChatSystemEquipmentData;
					if (!PrintSystemEquipmentType(chso.equipmentDto, ref x_, ref y_))
						return;
					break;
				case ChatData.TYPE_SYSTEM_PET:
					ChatSystemPetData cspd = curData as ChatSystemPetData;
					if (!PrintSystemPetType(cspd.petId, ref x_, ref y_))
						return;
					break;
				case ChatData.TYPE_PLAYER:
					ChatPlayerData cpd= curData as ChatPlayerData;
					if (!PrintNameType(cpd.playerName, cpd.playerId.ToString(), NameColor, ref x_, ref y_))
						return;
					break;
				case ChatData.TYPE_SHOW_PET:
					ChatShowPetData spd = curData as ChatShowPetData;
					if (!PrintShowPetType(spd, ref x_, ref y_))
						return;
					break;
				case ChatData.TYPE_SHOW_PROP:
					ChatShowPropData spd0 = curData as ChatShowPropData;
					if (!PrintShowPropType(spd0, ref x_, ref y_))
						return;
					break;
				case ChatData.TYPE_SHOW_EQUIPMENT:
					ChatShowEquipmentData eqd0 = curData as ChatShowEquipmentData;
					if (!PrintShowEquipmentType(eqd0, ref x_, ref y_))
						return;
					break;
				case ChatData.TYPE_LINK:
					ChatLinkData eqd1 = curData as ChatLinkData;
					if (!PrintLinkType(eqd1, ref x_, ref y_))
						return;
					break;
				case ChatData.TYPE_SYSTEM_CULTIVATION:
					ChatSystemCultivationData sysCultData = curData as ChatSystemCultivationData;
					if (!PrintShowCultivationType(sysCultData, ref x_, ref y_))
						return;
					break;
			}
		}
	}

	/// <summary>
	/// A nonzero sayerVipId counts as VIP, and the same id picks the badge sprite "vip"+id;
	/// IsListenerVip applies the same rule to the listener.
	/// </summary>
	public bool IsSayerVip(com.obrevel.xy.modules.player.dto.ChannelTalk ct_ )
	{
		if(ct_ == null)
			return false;
		return ct_.sayerVipId!=0;
	}

	public bool IsListenerVip(com.obrevel.xy.modules.player.dto.ChannelTalk ct_ )
	{
		if(ct_ == null)
			return false;
		return ct_.listenerVipId!=0;
	}

	/// <summary>
	/// 测试是否有足够长度可以打印字符
	/// </summary>
	/// <param name="text_">Text_.</param>
	public bool TestLimitForTest(string text_)
	{
		// Returns whether text_ would still fit in the budget after the last finished layout; with
		// no budget it always fits. Example: budget 300 and 250 used, a text 40 wide gives 290, so
		// true; 60 wide gives 310, so false.
		if(mMaxWidthInPixel <= 0)
			return true;
		
		float textWidth = GetFontTextSize(text_, this.font).x;
		float width = this.mWidthInPixel + textWidth;
		return width <= mMaxWidthInPixel;
	}

	public string ToJson()
	{
		// Returns null when there is no live record or no items. Otherwise each item's ToString
		// output goes into a "content" array, so two items A and B give {"content":[A,B]}; nothing
		// is escaped here, so the result is valid JSON only if each ToString yields a JSON value.
		ChatRecord cr = chatRecord;
		if(cr == null || cr.AllData == null || cr.AllData.Count == 0)
		{
			return null;
		}
		
		StringBuilder sb = new StringBuilder();
		List<ChatData> allData = cr.AllData;
		sb.AppendFormat("{{\"{0}\":[", "content");
		for(int i = 0, imax = allData.Count; i < imax; ++i)
		{
			ChatData curData = allData[i];
			if(i != 0)
				sb.Append(",");
			sb.Append(curData.ToString());
		}
		sb.Append("]}");
		
		return sb.ToString();
	}

	/// <summary>
	/// Nothing in this class rebuilds on its own, so callers must call this after changing a
	/// property or the record.
	/// </summary>
	public void ForceUpdate()
	{
		_ForceUpdate();
	}

	public void MarkAsChanged()
	{
		// Makes the next ForceUpdate rebuild even when no property changed, for example after the
		// record's items were edited in place.
		this.bChanged = true;
	}

	//////////////////////////////print part/////////////////////////////////////
	bool PrintLinkType(ChatLinkData data, ref float x_, ref float y_)
	{
		// An empty link draws nothing and counts as success. Every label the text was split into
		// gets a button and a collider that call OnLinkTypeClicked with this ChatLinkData, so each
		// wrapped piece is clickable.
		if(data == null || string.IsNullOrEmpty(data.content))
			return true;
		
		List<GameObject> objs = new List<GameObject>();
		bool result = this.PrintTextType(data.content, data.color, objs, ref x_, ref y_);
		for(int i = 0, imax = objs.Count; i < imax; ++i)
		{
			GameObject obj = objs[i];
			if(obj == null)
				return true; 
			
			obj.AddComponent<UIButton>();
			
			UIChatButtonMessage button = obj.AddComponent<UIChatButtonMessage>();
			button.target = mCacheGameObject;
			button.functionName = "OnLinkTypeClicked";
			button.extraObject = data;
			
			NGUITools.AddWidgetCollider(obj);
		}
		
		return result;
	}
	
	bool PrintSystemPetType(int petId_, ref float x_, ref float y_)
	{
		// A pet id that is not in the cache stops the whole layout, unlike the show-pet path,
		// which only skips the item.
		com.obrevel.xy.modules.pet.data.Pet pet = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.Pet>(petId_);
		if(pet == null)
		{
			Debug.LogError(string.Format("pet == null, petid is {0}", petId_));
			return false;
		}
		
		Color _cl = NGUITools.ParseColor(AppUtils.GetColorByPetQuality(pet), 0);

		List<GameObject> objs = new List<GameObject>();
		bool result = this.PrintTextType(pet.name, _cl, objs, ref x_, ref y_);
		for (int i = 0, imax = objs.Count; i < imax; ++i)
		{
			GameObject obj = objs[i];
			if(obj == null)
				return true; //here 返回true 很容易出错！！！ 
			
			obj.AddComponent<UIButton>();
			
			UIChatButtonMessage button = obj.AddComponent<UIChatButtonMessage>();
			button.target = mCacheGameObject;
			button.functionName = "OnSystemPetTypeClicked";
			button.petId = petId_;
			
			NGUITools.AddWidgetCollider(obj);
		}
		
		return result;
	}
	
	
	bool PrintShowCultivationType(ChatSystemCultivationData cultivationData, ref float x_, ref float y_)
	{
		// The cultivation name is printed in brackets in the cultivation's color; an id not in the
		// cache draws nothing and layout continues.
		com.obrevel.xy.modules.pet.data.Cultivation cultivation = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.Cultivation>(cultivationData.cultivationId);
		if(cultivation == null)
		{
			return true;
		}
		
		List<GameObject> objs = new List<GameObject>();
		Color color = NGUITools.ParseColor(AppUtils.GetColorByCultivation(cultivation.id), 0);
		
		bool isSucc = this.PrintTextType(string.Format("[{0} ", cultivation.name), color, objs, ref x_, ref y_);
		isSucc = this.PrintTextType(string.Format("]"), color, objs, ref x_, ref y_);
		objs.Clear();
		objs = null;
		return isSucc;
	}
	
	/// <returns><c>true</c>, if system equipment type was printed, <c>false</c> otherwise.</returns>
	/// <param name="dto_">Equipment dto_.</param>
	/// <param name="x_">The x coordinate.</param>
	/// <param name="y_">The y coordinate.</param>
	bool PrintSystemEquipmentType(EquipmentDto dto_, ref float x_, ref float y_)
	{
		List<GameObject> objs = new List<GameObject>();
		// A null dto stops the whole layout. Each label of the name carries the dto itself for
		// OnSystemEquipTypeClicked.
		if(dto_ == null)
		{
			Debug.LogError("dto_ is null");
			return false;
		}
		
		com.obrevel.xy.modules.player.data.Equipment equipment = dto_.equipment;
		Color color = AppUtils.GetColorByItemQuality(equipment.quality);
		
		bool isSucc = PrintTextType(equipment.name, color, objs, ref x_, ref y_);
		
		for (int i = 0, imax = objs.Count; i < imax; ++i)
		{
			GameObject lable = objs[i];
			if(lable == null)
				return true; //here 返回true 很容易出错！！！ 
			
			lable.AddComponent<UIButton>();
			
			UIChatButtonMessage button = lable.AddComponent<UIChatButtonMessage>();
			button.target = mCacheGameObject;
			button.functionName = "OnSystemEquipTypeClicked";
			button.extraObject = dto_;
			
			NGUITools.AddWidgetCollider(lable);
		}
		
		return isSucc;
	}
	
	/// <summary>
	/// 打印"玩家名"
	/// </summary>
	/// <returns><c>true</c>, if name type was printed, <c>false</c> otherwise.</returns>
	/// <param name="playerName_">Player name_.</param>
	/// <param name="x_">The x coordinate.</param>
	/// <param name="y_">The y coordinate.</param>
	bool PrintNameType(string playerName_, string playerId_, Color color_, ref float x_, ref float y_)
	{
		// Every piece of a wrapped name gets its own button carrying the same name and id, which
		// OnNameTypeClicked reads back.
		List<GameObject> objs = new List<GameObject>();
		bool isSucc = this.PrintTextType(playerName_, color_, objs, ref x_, ref y_);
		
		for (int i = 0, imax = objs.Count; i < imax; ++i)
		{
			GameObject lable = objs[i];
			if(lable == null)
				return true; //here 返回true 很容易出错！！！ 
			
			lable.AddComponent<UIButton>();
			
			UIChatButtonMessage button = lable.AddComponent<UIChatButtonMessage>();
			button.target = mCacheGameObject;
			button.functionName = "OnNameTypeClicked";
			button.name = playerName_;
			button.id = playerId_;
			
			NGUITools.AddWidgetCollider(lable);
		}
		
		objs.Clear();
		objs = null;
		return isSucc;
	}

	bool PrintShowPetType(ChatShowPetData petData, ref float x_, ref float y_)
	{
		// A pet that is not in the cache is skipped and layout continues.
		com.obrevel.xy.modules.pet.data.Pet pet = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.Pet>(petData.petId);
		if(pet == null)
		{
			return true;
		}
		
		List<GameObject> objs = new List<GameObject>();
		Color color;
		// Variety 0 takes its color from the cached pet. Other varieties build a temporary PetDto
		// from the shown pet id and cultivation, so the color follows that cultivation.
		if(pet.variety == 0)
		{
			color = NGUITools.ParseColor(AppUtils.GetColorByPetQuality(pet), 0);
		}
		else
		{
			color = NGUITools.ParseColor(AppUtils.GetColorByPetQuality(new com.obrevel.xy.modules.pet.dto.PetDto(){petId = petData.petId, cultivationId = petData.cultivationId}), 0);
		}
		
		// The text is three adjoining pieces, for example "[Name ", then "Lv 12" in white, then
		// "]", and the labels from all three share one click target carrying petData.
		bool isSucc = this.PrintTextType(string.Format("[{0} ", pet.name, petData.petGrade), color, objs, ref x_, ref y_);
		isSucc = this.PrintTextType(string.Format("Lv {0}", petData.petGrade), Color.white, objs, ref x_, ref y_);
		isSucc = this.PrintTextType(string.Format("]"), color, objs, ref x_, ref y_);
		
		for (int i = 0, imax = objs.Count; i < imax; ++i)
		{
			GameObject lable = objs[i];
			if(lable == null)
				return true; //here 返回true 很容易出错！！！ 
			
			lable.AddComponent<UIButton>();
			
			UIChatButtonMessage button = lable.AddComponent<UIChatButtonMessage>();
			button.target = mCacheGameObject;
			button.functionName = "OnShowPetTypeClicked";
			button.extraObject = petData;
			
			NGUITools.AddWidgetCollider(lable);
		}
		
		objs.Clear();
		objs = null;
		return isSucc;
	}
	
	bool PrintShowPropType(ChatShowPropData propData, ref float x_, ref float y_)
	{
		// Only items whose cached entry is an XYItem are shown, as "[name]" in the item's quality
		// color; anything else is skipped.
		GeneralItem generalItem = DataCache.getDtoByCls<GeneralItem>(propData.propId);
		if(generalItem == null)
			return true;
		
		com.obrevel.xy.modules.player.data.XYItem item = generalItem as com.obrevel.xy.modules.player.data.XYItem;
		if(item == null)
			return true; 
		
		List<GameObject> objs = new List<GameObject>();

		bool isSucc = this.PrintTextType(string.Format("[{0}]", item.name), AppUtils.GetColorByItemQuality(item.quality), objs, ref x_, ref y_);
		
		for (int i = 0, imax = objs.Count; i < imax; ++i)
		{
			GameObject lable = objs[i];
			if(lable == null)
				return true; //here 返回true 很容易出错！！！ 
			
			lable.AddComponent<UIButton>();
			
			UIChatButtonMessage button = lable.AddComponent<UIChatButtonMessage>();
			button.target = mCacheGameObject;
			button.functionName = "OnShowPropTypeClicked";
			button.extraObject = propData;
			
			NGUITools.AddWidgetCollider(lable);
		}
		
		objs.Clear();
		objs = null;
		return isSucc;
	}
	
	bool PrintShowEquipmentType(ChatShowEquipmentData equipData, ref float x_, ref float y_)
	{
		com.obrevel.xy.modules.player.data.Equipment equip = equipData.equipmentDto.equipment;
		if(equip == null)
			return true;
		
		List<GameObject> objs = new List<GameObject>();
		
		// Example: equipment named Blade with starId 3 gives "[Blade  +3]"; starId 0 gives
		// "[Blade]".
		string str = "[" + equip.name;
		if(equipData.equipmentDto.equipmentExtraDto.starId > 0)
		{
			str += "  +" + equipData.equipmentDto.equipmentExtraDto.starId;
		}
		str += "]";

		bool isSucc = this.PrintTextType(str, AppUtils.GetColorByItemQuality(equip.quality), objs, ref x_, ref y_);
		
		for (int i = 0, imax = objs.Count; i < imax; ++i)
		{
			GameObject lable = objs[i];
			if(lable == null)
				return true; //here 返回true 很容易出错！！！ 
			
			lable.AddComponent<UIButton>();
			
			UIChatButtonMessage button = lable.AddComponent<UIChatButtonMessage>();
			button.target = mCacheGameObject;
			button.functionName = "OnShowEquipmentTypeClicked";
			button.extraObject = equipData;
			
			NGUITools.AddWidgetCollider(lable);
		}
		
		objs.Clear();objs = null;
		return isSucc;
	}
	
	/// <summary>
	/// 打印普通文字内容
	/// </summary>
	/// <returns><c>true</c>, if general type was printed, <c>false</c> otherwise.</returns>
	/// <param name="data_">Data_.</param>
	/// <param name="color_">Color_.</param>
	/// <param name="x_">The x coordinate.</param>
	/// <param name="y_">The y coordinate.</param>
	bool PrintGeneralType(ChatGeneralData data_, Color color_, ref float x_, ref float y_)
	{
		return PrintTextType(data_.Content, color_, null, ref x_, ref y_);
	}
	
	/// <summary>
	/// 打印GM，VIP,指导员.
	/// </summary>
	/// <returns><c>true</c>, if print sprite name was printed, <c>false</c> otherwise.</returns>
	/// <param name="spriteName_">Sprite name_.</param>
	/// <param name="width">Width.</param>
	/// <param name="height">Height.</param>
	/// <param name="x_">The x coordinate.</param>
	/// <param name="y_">The y coordinate.</param>
	bool PrintSpriteNameForOther(string spriteName_,float width,float height, ref float x_, ref float y_, int sayerType = 0)
	{
		// A missing chatAtlas skips the badge and lets layout continue. The budget is charged only
		// the badge width, not the 5-unit gap after it.
		if(chatAtlas == null)
		{
			Debug.LogError("chatAtlas == null");
			return true;
		}

		// Only the VIP path checks that the sprite exists; CreateOtherSprite takes every badge, GM
		// and guide included, from chatAtlasVip.
		if (sayerType == 3)
		{
			Debug.Log(" ###  chatAtlasVip.name  ## :"+chatAtlasVip.name);
			var sprite = chatAtlasVip.GetSprite(spriteName_);
			if (sprite == null)
			{
				return true;	
			}
		}
	
		if(AddToTempPixel(width))
			return false;

		GameObject go = CreateOtherSprite(spriteName_);

		Vector3 localPos = go.transform.localPosition;
		localPos.x = x_;
		localPos.y = y_;

		// Wrapping is decided after advancing. If the badge plus its gap passes maxWidth, the
		// badge moves to x 0 on the next line, 1.5 higher than y_. Example: maxWidth 200, x_ 180,
		// GM badge 28 wide: x_ becomes 213, so the badge goes to the next line and x_ becomes 33.
		x_ += width + 5f;
		if (!hasNoMaxWidthLimit && x_ > maxWidth)
		{
			x_ = width + 5f;//设置新行偏移量
			y_ -= fontSize;//换行
			localPos.x = 0f;
			localPos.y= y_ + 1.5f;//设置换行偏移量
		}
		// The badge size is set through localScale from the width and height passed in, not from
		// the sprite's own size.
		go.transform.localScale = new Vector3(width, height, 1f);
		go.transform.localPosition = localPos;
		
		return true;
	}

	/// <summary>
	/// 打印表情Sprite.
	/// </summary>
	/// <returns><c>true</c>, if emoji type was printed, <c>false</c> otherwise.</returns>
	/// <param name="data_">Data_.</param>
	/// <param name="x_">The x coordinate.</param>
	/// <param name="y_">The y coordinate.</param>
	bool PrintEmojiType(ChatEmojiData data_, ref float x_, ref float y_)
	{
		// A sprite name that is not in the atlas skips the emoji without stopping layout.
		UIAtlas.Sprite sprite = this.atlas.GetSprite(data_.SpriteName);
		if (sprite == null)
		{
			return true;
		}
		float width = Mathf.Round(sprite.outer.width);
		float height = Mathf.Round(sprite.outer.height);
		float y_delta = 0f;
		
		// Width and height are capped at fontSize so an emoji never exceeds one line. A shorter
		// emoji is moved down by the difference so its bottom lines up with the line: fontSize 20
		// and height 16 give y_delta 4.
		if (width > this.fontSize)
		{
			width = this.fontSize;
		}
		if(AddToTempPixel(width))
			return false;
		//没问题的话，继续
		if (height > this.fontSize)
		{
			height = this.fontSize;
		}else
		{
			y_delta = fontSize - height;
		}
		GameObject go = CreateSpriteWidget(data_.SpriteName); //UISprite[图片注意Atlas大小！]
		
		Vector3 localPos = go.transform.localPosition;
		localPos.x = x_;
		localPos.y = y_ - y_delta;
		x_ += width;
		// Same wrap rule as the badges, without a gap: an emoji that overflows moves to x 0 on the
		// next line, and x_ becomes its width.
		if (!hasNoMaxWidthLimit && x_ > maxWidth)
		{
			x_ = width;
			y_ -= fontSize;
			localPos.x = 0f;
			localPos.y = y_;
		}
		go.transform.localScale = new Vector3(width, height, 1f);
		go.transform.localPosition = localPos;
		
		return true;
	}
	
	/// <summary>
	/// 打印文字.
	/// </summary>
	/// <returns><c>true</c>, if type was printed, <c>false</c> otherwise.</returns>
	/// <param name="text">Text.</param>
	/// <param name="color_">color_</param>
	/// <param name="objs_">Objects_</param>
	/// <param name="x_">The x coordinate.</param>
	/// <param name="y_">The y coordinate.</param>
	bool PrintTextType(string text, Color color_, List<GameObject> objs_, ref float x_, ref float y_)
	{
		// Splits text into one label per line segment, starting at the pen position. Each created
		// label is added to objs_ when given, so callers can make every piece clickable. Returns
		// false only when the pixel budget ran out partway, after printing what fit.
		string rest_ = text;
		float startX = x_;//将要打印的字符至所有已打印过字符后的宽度（即起始打印坐标x）
		float width = maxWidth - startX;//起始行最大打印宽度

		int i = 0;
		float curCharWidth = 0f;//当前打印的字符的动态打印宽度
		bool needNewLine = false;//是否换行
		
		/*************进入行尾换行操作*************/
		if(!hasNoMaxWidthLimit)
		{
			// With wrapping on, characters are measured one by one and charged to the budget here.
			// When the remaining line width goes negative, the characters before the current one
			// become a label, the pen moves to x 0 on the next line, and the current character is
			// measured again as the first of the new line. Example: maxWidth 200, x_ 150, four
			// characters 20 wide: after two, 10 remains; the third makes it -10, so two print at x
			// 150 and the other two continue one line down.
			while(i < rest_.Length)
			{
				char curChar = rest_[i];
				//需要获取要打印的字符的宽度值
				curCharWidth = GetFontCharSize(curChar, this.font).x;
				needNewLine = AddToTempPixel(curCharWidth);
				if(!needNewLine)
				{
					width -= curCharWidth; //再次赋值最大打印宽度减去该字符宽度
				}
				if(needNewLine || width < 0)//当起始打印宽度要大于最大打印宽度的时候，将触发换行操作
				{
					string linePrintStr = rest_.Substring(0, i);
					GameObject lineLable = CreateLabelWidget(linePrintStr, color_);
					
					if(objs_ != null)
						objs_.Add(lineLable);
					
					Vector3 lineScale = lineLable.transform.localScale;
					Vector3 linePos = lineLable.transform.localPosition;
					lineScale.x = fontSize;//fontSize
					lineScale.y = fontSize;//fontSize
					linePos.x = x_;
					linePos.y = y_;
					
					lineLable.transform.localScale = lineScale;
					lineLable.transform.localPosition = linePos;
					
					y_ -= fontSize;//换行
					x_ = 0;//设置新行偏移量 //注意，这里就是最左侧位置！
					
					rest_ = rest_.Substring(i);
					
					i = 0;//换行后，画字索引复位
					width = maxWidth;//设置新的最大宽度
					// When the budget runs out, the characters before the current one are printed
					// and false tells the caller to stop; the rest of the text is dropped.
					if(needNewLine)//当添加新长度的时候触发换行的话，直接返回，因为长度超限
					{
						return false;
					}
				}
				else
				{
					i++;
				}
			}
		}
		/*************行尾换行操作end*************/
		
		/*************进入长度超长判断*************/
		//打印剩余的字符
		if(!string.IsNullOrEmpty(rest_))
		{
			// Whatever remains fits on the current line and becomes one label. With wrapping on,
			// these characters were already charged above, so only their widths are summed. With
			// wrapping off, the budget is charged here instead, and the label is cut before the
			// first character that does not fit.
			float curCharX = 0f;
			int j = 0;
			for(int jmax = rest_.Length; j < jmax; ++j)
			{
				char ch = rest_[j];
				curCharWidth = GetFontCharSize(ch, this.font).x;
				//如果长度超长了，那么就返回
				needNewLine = hasNoMaxWidthLimit && AddToTempPixel(curCharWidth);
				if(needNewLine)
				{
					break;
				}
				else
				{
					curCharX += curCharWidth;
				}
			}
			
			string needPrintStr = rest_.Substring(0, j);
			// If the budget has no room even for the first remaining character, no label is made
			// and false is returned.
			if(string.IsNullOrEmpty(needPrintStr))
				return !needNewLine;
			
			GameObject lable = CreateLabelWidget(needPrintStr, color_);
			
			if(objs_ != null)
				objs_.Add(lable);
			
			Vector3 localScale = lable.transform.localScale;
			Vector3 localPos = lable.transform.localPosition;
			localScale.x = fontSize;//fontSize
			localScale.y = fontSize;//fontSize
			localPos.x = x_;
			localPos.y = y_;
			lable.transform.localPosition = localPos;
			lable.transform.localScale = localScale;
			
			// x_ advances by the measured width of this last piece, so the next element starts
			// right after it.
			x_ += curCharX;
		}
		/*************长度超长判断end*************/
		
		return !needNewLine;
	}
	
	/// <summary>
	/// Adds to temporary pixel.
	/// 增加后会判断是否达到限制值，如果没达到，则增加限定宽度并约定不达成判定（默认false）
	/// </summary>
	/// <returns><c>true</c>, if the limit would be exceeded, <c>false</c> otherwise.</returns>
	/// <param name="curElementPixel_">Current element pixel_.</param>
	bool AddToTempPixel(float curElementPixel_)
	{
		// Returns true only when adding the width would exceed the budget, and then charges
		// nothing; otherwise it charges the width and returns false. Example: budget 100 with 90
		// used: 8 fits and makes 98, then 5 would make 103, so it returns true and 98 is kept.
		if(mMaxWidthInPixel <= 0)
			return false;
		
		float _tempWid = mTempWidthInPixel + curElementPixel_;
		if(_tempWid <= mMaxWidthInPixel)
		{
			mTempWidthInPixel = _tempWid;
			return false;//here false 很容易出错！！！
		}
		return true;
	}
	
	Vector2 GetFontTextSize(string text, UIFont font)
	{
		// The font's printed size comes in font-size units, so multiplying by fontSize gives the
		// units of x_ and maxWidth; PrintTextType gives each label the matching localScale.
		Vector2 result = font.CalculatePrintedSize(text, false, 0, 0, UIFont.SymbolStyle.None, true) * (float)fontSize;
		return result;
	}
	
	Vector2 GetFontCharSize(char ch, UIFont font)
	{
		return GetFontTextSize(ch.ToString(), font);
	}
	
	GameObject CreateOtherSprite(string spriteName_)
	{
		// Badge sprites always come from chatAtlasVip, whichever badge is drawn.
		GameObject go = NGUITools.AddChild(mCacheGameObject);
		go.name = spriteName_;
		UISprite sprite = go.AddComponent<UISprite>();
		sprite.pivot = UIWidget.Pivot.TopLeft;
		sprite.atlas = chatAtlasVip;
		sprite.spriteName = spriteName_;
		
		return go;
	}
	
	GameObject CreateSpriteWidget(string spriteName)
	{
		GameObject go = NGUITools.AddChild(mCacheGameObject);
		go.name = spriteName;
		UISprite sprite = go.AddComponent<UISprite>();
		sprite.pivot = UIWidget.Pivot.TopLeft;
		sprite.atlas = atlas;
		sprite.spriteName = spriteName;
		// Emojis start pixel perfect, but PrintEmojiType then replaces the scale with the capped
		// size.
		sprite.MakePixelPerfect();
		
		return go;
	}

	GameObject CreateLabelWidget(string content, Color color)
	{
		GameObject go = NGUITools.AddChild(mCacheGameObject);
		go.name = "label";
		
		UILabel ngui_label = go.AddComponent<UILabel>();
		// Encoding is off, so NGUI color or symbol markup in chat text is shown literally; one
		// line per label, because PrintTextType does its own wrapping.
		ngui_label.supportEncoding = false;
		ngui_label.pivot = UIWidget.Pivot.TopLeft;
		ngui_label.font = font;
		ngui_label.maxLineCount = 1;
		ngui_label.text = content;
		ngui_label.color = color;
		ngui_label.effectStyle = UILabel.Effect.Outline;
		ngui_label.effectDistance = new Vector2(1f,1f);
		ngui_label.effectColor = Color.black;

		return go;
	}
	
	void OnShowPetTypeClicked(GameObject gameObject_)
	{
		// Each click handler receives the clicked label's GameObject, reads the data stored on its
		// UIChatButtonMessage, and forwards it only if the matching delegate is set; a missing
		// component or data of the wrong type ends the handler without a call.
		if(gameObject_ == null)
			return;

		UIChatButtonMessage button_ = gameObject_.GetComponent<UIChatButtonMessage>();
		if(button_ == null)
			return;
		ChatShowPetData petData = button_.extraObject as ChatShowPetData;
		if(petData == null)
		{
			return;
		}
		
		if(onShowPetClicked != null)
			onShowPetClicked(petData);
	}
	
	void OnShowPropTypeClicked(GameObject gameObject_)
	{
		if(gameObject_ == null)
			return;

		UIChatButtonMessage button_ = gameObject_.GetComponent<UIChatButtonMessage>();
			if(button_ == null)
				return;
		
		ChatShowPropData propData = button_.extraObject as ChatShowPropData;
		if(propData == null)
		{
			return;
		}
		
		if(onShowPropClicked != null)
			onShowPropClicked(propData);
	}
	
	void OnShowEquipmentTypeClicked(GameObject gameObject_)
	{
		if(gameObject_ == null)
			return;

		UIChatButtonMessage button_ = gameObject_.GetComponent<UIChatButtonMessage>();
		if(button_ == null)
			return;
		
		ChatShowEquipmentData equipData = button_.extraObject as ChatShowEquipmentData;
		if(equipData == null)
		{
			return;
		}
		
		if(onShowEquipmentClicked != null)
			onShowEquipmentClicked(equipData);
	}
	
	void OnSystemPetTypeClicked(GameObject gameObject_)
	{
		if(gameObject_ == null)
			return;
		
		UIChatButtonMessage button_ = gameObject_.GetComponent<UIChatButtonMessage>();
		if(button_ == null)
			return;
		
		if(onSystemPetClicked != null)
		{
			// The pet is looked up again by id when the click happens, not taken from the layout.
			com.obrevel.xy.modules.pet.data.Pet pet = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.Pet>(button_.petId);
			onSystemPetClicked(pet);
		}
	}
	
	void OnSystemEquipTypeClicked(GameObject gameObject_)
	{
		if(gameObject_ == null)
			return;
		
		UIChatButtonMessage button_ = gameObject_.GetComponent<UIChatButtonMessage>();
		if(button_ == null)
			return;
		
		if(onSystemEquipmentClicked != null)
		{
			// The as cast passes null to the delegate if the stored object is not an EquipmentDto.
			onSystemEquipmentClicked((button_.extraObject as EquipmentDto));
		}
	}
	
	void OnNameTypeClicked(GameObject gameObject_)
	{
		if(gameObject_ == null)
		   return;
		
		UIChatButtonMessage button_ = gameObject_.GetComponent<UIChatButtonMessage>();
		if(button_ == null)
			return;
		
		if(onPlayerNameClicked != null)
		{
			// The delegate receives the printed size of this label's text only, which for a
			// wrapped name is one piece of it.
			UILabel lable = gameObject_.GetComponent<UILabel>();
			Vector2 size = GetFontTextSize(lable.text, this.font);
			
			onPlayerNameClicked(gameObject_, size, button_.name, button_.id);
		}
	}
	
	void OnEquipmentTypeClicked(GameObject gameObject_)
	{
		if(gameObject_ == null)
			   return;
		
		UIChatButtonMessage button_ = gameObject_.GetComponent<UIChatButtonMessage>();
		if(button_ == null)
			return;
		
		if(onEquipmentClicked != null)
			onEquipmentClicked(button_.name, button_.id);
	}
	
	void OnLinkTypeClicked(GameObject gameObject_)
	{
		if(gameObject_ == null)
			return;
		
		UIChatButtonMessage button_ = gameObject_.GetComponent<UIChatButtonMessage>();
		if(button_ == null)
			return;
		
		if(onLinkedControlClicked != null)
		{
			// Passes the link's comeFrom value to this instance's own delegate rather than a
			// static one.
			ChatLinkData data = button_.extraObject as ChatLinkData;	
			onLinkedControlClicked(data.comeFrom);
		}
	}

	public delegate void OnEquipmentClicked(string equipmentName_, string equipmentId_);
	public delegate void OnLinkedControlClicked(int comeFrom);

	/// <summary>
	/// gameObject_ is the clicked name label, and size_ its text size from GetFontTextSize in the
	/// same units as the layout.
	/// </summary>
	public delegate void OnPlayerNameClicked(UnityEngine.GameObject gameObject_, UnityEngine.Vector2 size_, string playerName_, string playerId_);
	
	public delegate void OnShowEquipmentClicked(ChatShowEquipmentData equipData);
	
	public delegate void OnShowPetClicked(ChatShowPetData petData);
	
	public delegate void OnShowPropClicked(ChatShowPropData propData);
	
	public delegate void OnSystemEquipmentClicked(EquipmentDto dto_);

	public delegate void OnSystemPetClicked(com.obrevel.xy.modules.pet.data.Pet pet);
}
