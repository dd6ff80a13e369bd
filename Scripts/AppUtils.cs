/*
 * Static helpers shared by the client's UI and game code: NGUI color markup and text formatting,
 * numbers read from the StaticConfig table, PlayerPrefs storage, quality colors and name lookups,
 * equipment and pet stat formulas, currency and bag checks that show tips or confirm windows, and
 * model look changes. The methods keep no state of their own; they read PlayerModel, PacketModel
 * and DataCache and forward to TipManager, WindowManager, AudioManager and NGUIFadeInOut. Several
 * helpers build on each other: the color methods all go through qualityColor, and the pet level
 * code uses getBaseFactor and needExpOf.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using cn.gecko.broadcast;
using cn.gecko.commons.data;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.services;

/**
 * 客户端通用工具：文本颜色、静态配置取值、本地存储、品质颜色、货币检查、模型外观等
 */
public class AppUtils
{
	//======================================================
	// 文本
	//------------------------------------------------------

	/** NGUI 颜色文本，如 ("abc", "FF0000") 得到 "[FF0000]abc[-]" */
	public static string createColorText(string text, string color) {
		return "[" + color + "]" + text + "[-]";
	}

	/** 颜色为 0xRRGGBB 整数 */
	public static string createColorText(string text, int color) {
		// Only the low 24 bits are kept and printed as six uppercase hex digits, so 0xAB123456
		// gives "[123456]text[-]".
		return createColorText(text, (color & 0xFFFFFF).ToString("X6"));
	}

	/** 依次用参数替换文本中的 "{}"，多出的 "{}" 保留原样 */
	public static string toText(string text, params object[] args) {
		// With no text or no argument array, the text comes back unchanged, and null text stays
		// null.
		if (text == null || args == null) {
			return text;
		}
		StringBuilder sb = new StringBuilder();
		int start = 0;
		int argIndex = 0;
		while (true) {
			int pos = text.IndexOf("{}", start, StringComparison.Ordinal);
			// The loop stops at the first of two limits: no "{}" is left, or every argument is
			// used. For example, "{} and {}" with the single argument "a" gives "a and {}".
			if (pos < 0 || argIndex >= args.Length) {
				sb.Append(text, start, text.Length - start);
				break;
			}
			sb.Append(text, start, pos - start);
			// A null argument leaves an empty gap instead of the word null.
			sb.Append(args[argIndex] == null ? "" : args[argIndex].ToString());
			argIndex++;
			// The search resumes after the two placeholder characters, so any "{}" inside an
			// inserted argument is never replaced.
			start = pos + 2;
		}
		return sb.ToString();
	}

	public static bool IsHasChZN(string str) {
		// Only the CJK range U+4E00 to U+9FA5 counts. Full-width punctuation and other scripts do
		// not match.
		return !string.IsNullOrEmpty(str) && Regex.IsMatch(str, "[\u4e00-\u9fa5]");
	}

	public static bool IsHasEngAndFigure(string str) {
		return !string.IsNullOrEmpty(str) && Regex.IsMatch(str, "[a-zA-Z0-9]");
	}

	public static bool IsNumeric(string str) {
		// The whole string must be digits with an optional leading minus, so "1.5", "+3" and " 7"
		// are rejected.
		return !string.IsNullOrEmpty(str) && Regex.IsMatch(str, "^-?[0-9]+$");
	}

	/** 名字过长时截断并加省略号（中文算两个字符，最多 12 个字符宽） */
	public static string PlayerNameProcessor(string name) {
		if (string.IsNullOrEmpty(name)) {
			return string.Empty;
		}
		const int maxWidth = 12;
		int width = 0;
		for (int i = 0; i < name.Length; i++) {
			// Each character is tested alone. For seven CJK characters, the width reaches 14 at i
			// = 6, so the result is the first six characters plus "..". A 13-letter Latin name
			// keeps 12 letters.
			width += IsHasChZN(name[i].ToString()) ? 2 : 1;
			if (width > maxWidth) {
				return name.Substring(0, i) + "..";
			}
		}
		return name;
	}

	/** 整数不带小数，其余保留一位小数 */
	public static string getShowValue(float value) {
		// Values within float tolerance of a whole number print without a decimal, so 3.0 gives
		// "3" and 1.5 gives "1.5".
		if (Mathf.Approximately(value, Mathf.Round(value))) {
			return Mathf.RoundToInt(value).ToString();
		}
		return value.ToString("0.0");
	}

	/** 系统剪贴板（桌面运行时保存在进程内） */
	public static string clipBoard {
		get { return GUIUtility.systemCopyBuffer; }
		set { GUIUtility.systemCopyBuffer = value; }
	}

	//======================================================
	// 静态配置
	//------------------------------------------------------

	/** StaticConfig 表中 id 对应的整数值；没有该行或不是数字时返回 defaultValue */
	public static int GetStaticConfigValue(int id, int defaultValue = 0) {
		StaticConfig config = DataCache.getDtoByCls<StaticConfig>(id);
		if (config == null || string.IsNullOrEmpty(config.value)) {
			return defaultValue;
		}
		int value;
		// The integer parse comes first. A text such as "2.7" then falls to the invariant-culture
		// double parse and is truncated to 2.
		if (int.TryParse(config.value.Trim(), out value)) {
			return value;
		}
		double d;
		if (double.TryParse(config.value.Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d)) {
			return (int)d;
		}
		return defaultValue;
	}

	/** StaticConfig 表中 id 对应的系数（可带小数） */
	public static float getBaseFactor(int id, float defaultValue = 0f) {
		StaticConfig config = DataCache.getDtoByCls<StaticConfig>(id);
		if (config == null || string.IsNullOrEmpty(config.value)) {
			return defaultValue;
		}
		float value;
		// The invariant culture makes "0.5" parse the same on every device locale.
		if (float.TryParse(config.value.Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value)) {
			return value;
		}
		return defaultValue;
	}

	//======================================================
	// 本地存储
	//------------------------------------------------------

	public static void SaveLocalString(string key, string value) {
		PlayerPrefs.SetString(key, value);
		// Each setter saves right away, so a value survives a crash right after it is written.
		PlayerPrefs.Save();
	}

	public static string LoadLocalString(string key) {
		return PlayerPrefs.GetString(key, string.Empty);
	}

	public static void SaveLocalInt(string key, int value) {
		PlayerPrefs.SetInt(key, value);
		PlayerPrefs.Save();
	}

	public static int LoadLocalInt(string key) {
		// A missing key reads as 0, the same as a stored 0; use HasKey to tell them apart.
		return PlayerPrefs.GetInt(key, 0);
	}

	public static bool HasKey(string key) {
		return PlayerPrefs.HasKey(key);
	}

	public static void DeletePlayerPrefsKey(string key) {
		PlayerPrefs.DeleteKey(key);
		PlayerPrefs.Save();
	}

	//======================================================
	// 运行环境、组件
	//------------------------------------------------------

	public static bool IsMobileRuntime() {
		return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
	}

	/** 取组件，没有时加上 */
	public static T GetComponent<T>(GameObject go) where T : Component {
		T com = go.GetComponent<T>();
		if (com == null) {
			// The component is added to the given object itself, not to a child.
			com = go.AddComponent<T>();
		}
		return com;
	}

	/** 在子节点中按名字找挂点 */
	public static Transform GetMountingPoint(GameObject go, string name) {
		if (go == null) {
			return null;
		}
		// The search includes inactive children and the root itself, and the first match in
		// hierarchy order wins.
		foreach (Transform t in go.GetComponentsInChildren<Transform>(true)) {
			if (t.name == name) {
				return t;
			}
		}
		return null;
	}

	//======================================================
	// 动画、特效、声音
	//------------------------------------------------------

	public delegate void AnimationClipCallBack(string action, float length);

	/**
	 * 播放动作；crossFade 为淡入切换；callBack 得到动作名与时长；
	 * rewind 为 false 时同名动作正在播放则不重播
	 */
	public static void PlayAnimation(Animation anim, string action, bool crossFade = false, AnimationClipCallBack callBack = null, WrapMode wrapMode = WrapMode.Default, bool rewind = true) {
		if (anim == null || string.IsNullOrEmpty(action)) {
			return;
		}
		AnimationState state = anim[action];
		if (state == null) {
			return;
		}
		// The wrap mode is set before the rewind check, so it changes even when a clip that is
		// already playing is left alone.
		state.wrapMode = wrapMode;
		if (!rewind && anim.IsPlaying(action)) {
			return;
		}
		if (crossFade) {
			anim.CrossFade(action);
		} else {
			anim.Play(action);
		}
		// The callback fires only when the clip was started, and it gets the clip length in
		// seconds from its AnimationState.
		if (callBack != null) {
			callBack(action, state.length);
		}
	}

	public static void PlayShurikenParticle(GameObject go) {
		if (go == null) {
			return;
		}
		go.SetActive(true);
		foreach (ParticleSystem ps in go.GetComponentsInChildren<ParticleSystem>(true)) {
			// Clear before Play restarts each system from empty, so particles left over from an
			// earlier run do not stay on screen.
			ps.Clear();
			ps.Play();
		}
	}

	public static void PlayMusic(string path, Action onFinish) {
		AudioManager.Instance.PlayMusic(path, onFinish);
	}

	public static void PlayEffectSound(string path) {
		AudioManager.Instance.PlayEffectSound(path);
	}

	/** 画面渐黑（可显示一行字），黑了以后回调 */
	public static void FadeOut(Action callBack, string msg = "", float time = 1f) {
		NGUIFadeInOut.FadeOut(callBack, msg, time);
	}

	/** 画面由黑渐显，显完回调 */
	public static void FadeIn(Action callBack = null, float time = 1f) {
		NGUIFadeInOut.FadeIn(callBack, time);
	}

	//======================================================
	// 场景
	//------------------------------------------------------

	/** 把位置放到地面上：从高处向下对地面层（Terrain）打射线，打不到时用 offset 修正后的原位置 */
	public static Vector3 GetSceneStandPosition(Vector3 position, Vector3 offset = default(Vector3)) {
		RaycastHit hit;
		// The ray starts 100 units above the point and reaches 200 units, so ground up to 100
		// units below the point is still found. Only colliders on the Terrain layer are hit.
		Vector3 from = new Vector3(position.x, position.y + 100f, position.z);
		if (Physics.Raycast(from, Vector3.down, out hit, 200f, 1 << LayerMask.NameToLayer("Terrain"))) {
			return hit.point + offset;
		}
		return position + offset;
	}

	/** 帮会任务在帮会场景外时去找的帮会管理 NPC */
	public static Npc GetGuildNpcForMission() {
		// A missing config row gives id 0, and the Npc lookup for that id decides the result.
		int guildNpcId = GetStaticConfigValue(com.obrevel.xy.modules.XYStaticConfigs.GUILD_ADMIN_NPC, 0);
		return DataCache.getDtoByCls<Npc>(guildNpcId);
	}

	//======================================================
	// 品质、颜色、名称
	//------------------------------------------------------

	private static readonly string[] QualityColors = { "FFFFFF", "FFFFFF", "2AFF00", "00C6FF", "D200FF", "FF9000", "FF0000" };

	private static string qualityColor(int quality) {
		// Out-of-range qualities are clamped to the table. With its seven entries, -3 uses entry 0
		// and 9 uses entry 6.
		if (quality < 0) {
			quality = 0;
		}
		if (quality >= QualityColors.Length) {
			quality = QualityColors.Length - 1;
		}
		return QualityColors[quality];
	}

	public static string GetColorByItemQualityToString(int quality) {
		return qualityColor(quality);
	}

	public static Color GetColorByItemQuality(int quality) {
		return NGUITools.ParseColor(qualityColor(quality), 0);
	}

	public static string GetIconQualityName(int quality) {
		return "ItemQuality_" + quality;
	}

	public static string getItemIcon(string icon) {
		return "icon_" + icon;
	}

	/** 宠物品质 = 成长等级 */
	public static string GetColorByPetQuality(Pet pet) {
		// A null pet falls back to quality 1. Otherwise the pet's level picks the color.
		return pet == null ? qualityColor(1) : qualityColor(pet.level);
	}

	public static string GetColorByPetQuality(PetDto dto) {
		return dto == null ? qualityColor(1) : qualityColor(dto.level);
	}

	public static string GetPetQualityUIAtlasName(Pet pet) {
		return "PetQuality_" + (pet == null ? 1 : pet.level);
	}

	public static string GetPetQualityUIAtlasName(PetDto dto) {
		return "PetQuality_" + (dto == null ? 1 : dto.level);
	}

	/** 体型越大颜色越高 */
	public static string GetColorByPetPopulation(Pet pet) {
		// Population is shifted up by one, so population 1 uses color entry 2.
		return pet == null ? qualityColor(1) : qualityColor(pet.population + 1);
	}

	public static string GetColorByCultivation(int cultivationId) {
		Cultivation cultivation = DataCache.getDtoByCls<Cultivation>(cultivationId);
		return qualityColor(cultivation == null ? 1 : cultivation.level);
	}

	public static Color GetPetGrowItemColorByIndex(int index) {
		return NGUITools.ParseColor(qualityColor(GetPetGrowQualityByIndex(index)), 0);
	}

	/** 灵犀北斗的培养道具：第 index 个道具（从 0 起）的品质 */
	public static int GetPetGrowQualityByIndex(int index) {
		// Index 0 gives quality 2 and index 3 gives 5. Large indexes stop at the last color entry
		// (6), and negative ones at 1.
		return Mathf.Clamp(index + 2, 1, QualityColors.Length - 1);
	}

	private static readonly string[] PopulationNames = { "小型", "中型", "大型", "巨型" };

	public static string getPopulation(int population) {
		// The lookup is 1-based, so 0 or anything past the four names returns an empty string.
		if (population >= 1 && population <= PopulationNames.Length) {
			return I18nMessagesManager.gettext(PopulationNames[population - 1]);
		}
		return string.Empty;
	}

	private static readonly string[] NatureNames = { "力量", "敏捷", "智力", "耐力", "元神" };

	/** 性格（资质偏向） */
	public static string getPetNature(int nature) {
		if (nature >= 1 && nature <= NatureNames.Length) {
			return I18nMessagesManager.gettext(NatureNames[nature - 1]);
		}
		// Any nature outside 1 to 5, including 0, gets the fallback text instead of an empty one.
		return I18nMessagesManager.gettext("均衡");
	}

	private static readonly string[] ShapeNames = { "兽形", "人形", "飞禽", "鱼虫" };

	public static string getShapeType(int shapeType) {
		if (shapeType >= 1 && shapeType <= ShapeNames.Length) {
			return I18nMessagesManager.gettext(ShapeNames[shapeType - 1]);
		}
		return string.Empty;
	}

	/** 属性描述，如 "力量 +10" 或 "暴击 +1.5%"（百分比属性按 100 倍存） */
	public static string GetPropertyDescription(int propertyId, int effect) {
		XYProperty property = DataCache.getDtoByCls<XYProperty>(propertyId);
		if (property == null) {
			return string.Empty;
		}
		if (property.percent) {
			// Percent properties are stored at 100 times their value, so an effect of 150 shows as
			// "+1.5%".
			return property.name + " +" + getShowValue(effect / 100f) + "%";
		}
		return property.name + " +" + effect;
	}

	//======================================================
	// 装备数值
	//------------------------------------------------------

	/** 随等级成长：effect * factor^(grade-1) * multiple */
	public static int CalculateFormula0(int effect, int grade, float factor, float multiple) {
		// Grade 1 applies the base effect: 100 at grade 3 with factor 1.05 and multiple 1 is 100 ×
		// 1.1025 = 110.25, which rounds to 110.
		return Mathf.RoundToInt(effect * Mathf.Pow(factor, grade - 1) * multiple);
	}

	/** 主属性值：(基础值 * 星级系数 / 10000) * factor1^(等级-1) * factor3 + 星级固定值 + factor2 */
	public static int getMainPropertyValue(EquipmentStar star, Equipment equipment, int index, double factor1, double factor2, double factor3, int grade) {
		// A bad index or missing data gives 0 instead of throwing.
		if (star == null || equipment == null || equipment.mainPropertyEffect == null || index < 0 || index >= equipment.mainPropertyEffect.Count) {
			return 0;
		}
		// Example: effect 500 with star factor 12000 gives 600; with factor1 1.1 at grade 2 and
		// factor3 1 that is 660; a star fixValue of 20 and factor2 0 give 680.
		double value = (equipment.mainPropertyEffect[index] * star.factor / 10000)
			* Math.Pow(factor1, grade - 1) * factor3 + star.fixValue + factor2;
		return (int)Math.Round(value);
	}

	/**
	 * 附加属性在 grade 级时的显示文本；color 得到属性品质颜色，maxValue 得到满值文本
	 */
	public static string getAdditionValueString(Equipment equipment, ExtraPropertyDto extra, int grade, ref string color, ref string maxValue) {
		if (extra == null) {
			return string.Empty;
		}
		int value = CalculateFormula0(extra.effect, grade, 1.05f, 1);
		XYProperty property = DataCache.getDtoByCls<XYProperty>(extra.id);
		// The color follows the equipment's quality, not the property's.
		color = qualityColor(equipment == null ? 1 : equipment.quality);
		bool percent = property != null && property.percent;
		string text = percent ? getShowValue(value / 100f) + "%" : value.ToString();
		// The full value is the same formula at the configured grade cap. When that config is
		// missing, the current grade is used, so the full value equals the current value.
		int max = CalculateFormula0(extra.effect, GetStaticConfigValue(com.obrevel.xy.modules.XYStaticConfigs.PLAYER_OPEN_MAX_GRADE, grade), 1.05f, 1);
		maxValue = percent ? getShowValue(max / 100f) + "%" : max.ToString();
		return text;
	}

	/** 宠物开启某装备部位所需的最低等级 */
	public static int GetPetNeedGradeByEquipmentPart(int part) {
		// The first PetGrade row, in the order getArrayByCls returns, that lists the part wins,
		// and its id is used as the grade.
		foreach (PetGrade grade in DataCache.getArrayByCls<PetGrade>()) {
			if (grade.openEquipmentPart != null && grade.openEquipmentPart.Contains(part)) {
				return grade.id;
			}
		}
		return 0;
	}

	public static bool JudgeEquipmentIsOpenByPetGrade(int petGrade, int part) {
		int need = GetPetNeedGradeByEquipmentPart(part);
		// A part that no grade opens returns 0 here, so it counts as never open.
		return need > 0 && petGrade >= need;
	}

	/** 背包是否还有 count 格空位；不够时提示 tip（缺省为通用提示） */
	public static bool JudgePackct(int count, string tip = null) {
		// Free slots are capacity minus items held, so a request for 0 slots always passes.
		int free = PacketModel.Instance.getCapability() - PacketModel.Instance.getItemCount();
		if (free >= count) {
			return true;
		}
		TipManager.AddRedTip(string.IsNullOrEmpty(tip) ? I18nMessagesManager.gettext("背包空间不足") : tip);
		return false;
	}

	//======================================================
	// 货币、VIP、体力
	//------------------------------------------------------

	/** 元宝是否足够；不够且 showPay 时询问是否充值 */
	public static bool CheckGoldPass(int cost, bool showPay = false) {
		XYPlayerDto player = PlayerModel.Instance.GetPlayer();
		// A missing player or wealth record counts as not enough gold.
		if (player != null && player.wealth != null && player.wealth.gold >= cost) {
			return true;
		}
		if (showPay) {
			// With in-app purchase on, a confirm window opens the pay module; without it, only a
			// red tip shows.
			if (Version.IsInAppPurchase) {
				WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("您的元宝不足，是否充值"), I18nMessagesManager.gettext("充值"),
					delegate {
						ProxyPayModule.Open(-23);
					}, I18nMessagesManager.gettext("取消"));
			} else {
				TipManager.AddRedTip(I18nMessagesManager.gettext("元宝不足"));
			}
		}
		return false;
	}

	/** 银币是否足够；不够时提示，并在财富变化时调用 onWealthChanged（由它自己注销） */
	public static bool CheckSilverPass(int cost, PlayerModel.OnWealthChangedDelegate onWealthChanged = null) {
		XYPlayerDto player = PlayerModel.Instance.GetPlayer();
		if (player != null && player.wealth != null && player.wealth.silver >= cost) {
			return true;
		}
		TipManager.AddRedTip(I18nMessagesManager.gettext("银币不足"));
		if (onWealthChanged != null) {
			// Removing the handler before adding it keeps repeated failed checks from registering
			// it more than once.
			PlayerModel.Instance.OnWealthChanged -= onWealthChanged;
			PlayerModel.Instance.OnWealthChanged += onWealthChanged;
		}
		return false;
	}

	/** 不是 VIP 时询问是否成为 VIP；确认后先执行 beforeOpen（如关闭当前界面） */
	public static void CheckPlayerIsVipAndTipBuyVip(Action beforeOpen) {
		if (PlayerModel.Instance.isVip()) {
			return;
		}
		WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("成为VIP后才能使用，是否查看VIP？"), I18nMessagesManager.gettext("确定"),
			delegate {
				if (beforeOpen != null) {
					beforeOpen();
				}
				ProxyVipModule.Open();
			}, I18nMessagesManager.gettext("取消"));
	}

	/** 体力少于 need 时需要购买 */
	public static bool CheckNeedBuyPowerPoint(int need) {
		XYPlayerDto player = PlayerModel.Instance.GetPlayer();
		if (player == null || player.wealth == null) {
			return false;
		}
		// Both missing data and enough power return false, but only the second shows the white
		// tip.
		if (player.wealth.point >= need) {
			TipManager.AddWhiteTip(I18nMessagesManager.gettext("体力充足"));
			return false;
		}
		return true;
	}

	public static void BuyPowerPoint() {
		// The gold check with showPay comes first, so the server request is never sent when gold
		// is below 20.
		if (!CheckGoldPass(20, true)) {
			return;
		}
		ServiceRequestAction.requestServer(PlayerService.buyPoint(), I18nMessagesManager.gettext("购买体力"), delegate(GeneralResponse e) {
			TipManager.AddGreenTip(I18nMessagesManager.gettext("购买体力成功"));
		});
	}

	//======================================================
	// 奖励、宠物
	//------------------------------------------------------

	/** 提示获得的物品；petIds 为同时获得的宠物（宠物表 id） */
	public static void GetItemDtos(List<ItemDto> items, bool showTip = false, List<int> petIds = null) {
		if (items != null) {
			foreach (ItemDto dto in items) {
				if (dto == null || dto.item == null) {
					continue;
				}
				string text = I18nMessagesManager.gettext("获得") + " " + dto.item.name + " x" + dto.itemCount;
				// showTip picks the green tip style; otherwise each item gets a white tip.
				if (showTip) {
					TipManager.AddGreenTip(text);
				} else {
					TipManager.AddWhiteTip(text);
				}
			}
		}
		if (petIds != null) {
			foreach (int petId in petIds) {
				Pet pet = DataCache.getDtoByCls<Pet>(petId);
				if (pet != null) {
					// Pet ids missing from DataCache are skipped silently.
					TipManager.AddGreenTip(I18nMessagesManager.gettext("获得妖灵") + " " + createColorText(pet.name, GetColorByPetQuality(pet)));
				}
			}
		}
	}

	/** 去掉已满级（不能再获得经验）的宠物 */
	public static void BreakThePetsWhichMaxLevel(List<PetDto> pets) {
		if (pets == null) {
			return;
		}
		int maxGrade = (int)getBaseFactor(com.obrevel.xy.modules.XYStaticConfigs.PET_OPEN_MAX_GRADE, 0);
		XYPlayerDto player = PlayerModel.Instance.GetPlayer();
		int overPlayer = (int)getBaseFactor(com.obrevel.xy.modules.XYStaticConfigs.PET_OVER_PLAYER_MAX_GRADE, 5);
		pets.RemoveAll(delegate(PetDto dto) {
			// A configured max grade of 0 turns this first rule off.
			if (maxGrade > 0 && dto.grade >= maxGrade) {
				return true;
			}
			// The player grade plus the margin (default 5) sets a second cap. With a player at
			// grade 30, pets at 35 or above are removed.
			if (player != null && dto.grade >= player.grade + overPlayer) {
				return true;
			}
			// A pet with no PetGrade row for the next grade also counts as maxed.
			return DataCache.getDtoByCls<PetGrade>(dto.grade + 1) == null;
		});
	}

	private static long needExpOf(PetDto dto, int grade) {
		PetGrade petGrade = DataCache.getDtoByCls<PetGrade>(grade);
		if (petGrade == null || petGrade.needExp == null || petGrade.needExp.Count == 0) {
			return 0;
		}
		// The population picks the column of needExp: population 1 reads index 0, and values
		// outside the list are clamped. A pet with no template reads index 0.
		int index = dto.pet == null ? 0 : Mathf.Clamp(dto.pet.population - 1, 0, petGrade.needExp.Count - 1);
		return petGrade.needExp[index];
	}

	/**
	 * 宠物加上 addExp 后的等级：newGrade/newGradeExp 为升级后的等级与剩余经验，giveExp 为实际加上的经验，
	 * curExp/needExp 为当前等级的经验进度。返回 0 可继续升级，-2 已到主角等级上限，-1 已满级。
	 */
	public static int GetPetToLevelByExpPoint(PetDto dto, long addExp, ref int newGrade, ref long newGradeExp, ref long giveExp, ref long curExp, ref long needExp) {
		XYPlayerDto player = PlayerModel.Instance.GetPlayer();
		// Without a player there is no player-based cap.
		int limit = (player == null ? int.MaxValue : player.grade + (int)getBaseFactor(com.obrevel.xy.modules.XYStaticConfigs.PET_OVER_PLAYER_MAX_GRADE, 5));
		int grade = dto.grade;
		long exp = dto.exp + addExp;
		giveExp = addExp;
		int ret = 0;
		while (true) {
			long need = needExpOf(dto, grade);
			// The cap checks come in order. A grade with no need value is treated as maxed: the
			// result is -1 and the leftover exp is 0.
			if (need <= 0) {
				ret = -1;
				exp = 0;
				break;
			}
			if (grade >= limit) {
				ret = -2;
				// At the player-based cap, experience beyond the current grade's need is cut. For
				// example, with a need of 100 and 130 accumulated, exp becomes 100 and giveExp
				// drops by 30.
				if (exp > need) {
					giveExp -= exp - need;
					exp = need;
				}
				break;
			}
			// Each pass spends one grade's need. Example: grade 10 with 50 exp gains 200 → 250;
			// minus 100 → grade 11 with 150; minus 120 → grade 12 with 30; the loop stops when 30
			// is below the need of grade 12 or the cap is hit.
			if (exp < need) {
				break;
			}
			exp -= need;
			grade++;
		}
		newGrade = grade;
		newGradeExp = exp;
		curExp = exp;
		// curExp and needExp describe the progress bar of the final grade, so needExp is read
		// again for the new grade.
		needExp = needExpOf(dto, grade);
		return ret;
	}

	public static void AddPetExp(PetDto dto, long addExp) {
		if (dto == null) {
			return;
		}
		int grade = 0;
		long gradeExp = 0, giveExp = 0, curExp = 0, needExp = 0;
		// The return code is ignored; the grade and exp are written onto the dto locally, without
		// a server round trip.
		GetPetToLevelByExpPoint(dto, addExp, ref grade, ref gradeExp, ref giveExp, ref curExp, ref needExp);
		dto.grade = grade;
		dto.exp = gradeExp;
	}

	public static void UpdatePetDtoInfo(PetDto dto, SimplePetDto update) {
		dto.grade = update.grade;
		dto.exp = update.exp;
		dto.power = update.power;
		dto.agility = update.agility;
		dto.intelligence = update.intelligence;
		dto.endurance = update.endurance;
		dto.spirit = update.spirit;
		dto.bpDto = update.bpDto;
		dto.cultivationId = update.cultivationId;
		dto.spiritualPower = update.spiritualPower;
	}

	/// <summary>
	/// Unlike UpdatePetDtoInfo, this copy does not touch cultivationId or spiritualPower.
	/// </summary>
	public static void UpdatePetDtoInfoWithShortPet(PetDto dto, ShortPetDto update) {
		dto.grade = update.grade;
		dto.exp = update.exp;
		dto.power = update.power;
		dto.agility = update.agility;
		dto.intelligence = update.intelligence;
		dto.endurance = update.endurance;
		dto.spirit = update.spirit;
		dto.bpDto = update.bpDto;
	}

	/** 宠物数据更新时，等级提高则提示升级 */
	public static void ShowPetUpgradeInfo(PetDto oldDto, PetDto newDto) {
		// Only a rise in grade shows a tip; same or lower grades are silent.
		if (oldDto == null || newDto == null || newDto.grade <= oldDto.grade) {
			return;
		}
		TipManager.AddGreenTip(toText(I18nMessagesManager.gettext("{}升到了{}级"), newDto.name, newDto.grade));
	}

	//======================================================
	// 时装、外观
	//------------------------------------------------------

	public static void UpdatePlayerDressDtoByDressDtoWhenDressOn(SimpleXYPlayerDto player, DressDto dress) {
		if (player.dress == null) {
			player.dress = new PlayerDressDto();
		}
		if (player.dress.dress == null) {
			player.dress.dress = new List<DressDto>();
		}
		// Wearing replaces any entry for the same part, so each part holds at most one DressDto.
		// The containers are created on first use.
		player.dress.dress.RemoveAll(d => d.part == dress.part);
		player.dress.dress.Add(dress);
	}

	public static void UpdatePlayerDressDtoByDressDtoWhenDressOff(SimpleXYPlayerDto player, DressDto dress) {
		if (player.dress != null && player.dress.dress != null) {
			player.dress.dress.RemoveAll(d => d.part == dress.part);
		}
	}

	public static string GetHeroPrefabPath(int gender) {
		// Gender 1 loads the male prefab, and every other value loads the female one.
		return gender == 1 ? "Prefabs/hero/hero_male" : "Prefabs/hero/hero_female";
	}

	/** 按当前时装给角色模型换贴图：每个部位的贴图放在名为部位号的子节点上 */
	public static void PlayerChangeClothAtGameStart(GameObject player, PlayerDressDto dress, int gender) {
		if (player == null) {
			return;
		}
		Dictionary<int, Dress> byPart = new Dictionary<int, Dress>();
		if (dress != null && dress.dress != null) {
			foreach (DressDto dto in dress.dress) {
				DressProp prop = dto.dressProp;
				if (prop != null && prop.dress != null) {
					// A later entry for the same part overwrites an earlier one.
					byPart[dto.part] = prop.dress;
				}
			}
		}
		foreach (SkinnedMeshRenderer renderer in player.GetComponentsInChildren<SkinnedMeshRenderer>(true)) {
			foreach (KeyValuePair<int, Dress> entry in byPart) {
				// A renderer takes a part's texture when its name ends in "_" plus the part
				// number. Entries with an empty texture path are skipped.
				if (renderer.name.EndsWith("_" + entry.Key) && !string.IsNullOrEmpty(entry.Value.texture)) {
					Texture tex = ResourceLoader.Load(entry.Value.texture) as Texture;
					if (tex != null && renderer.material != null) {
						renderer.material.mainTexture = tex;
					}
				}
			}
		}
	}

	/** 按宠物数据设定模型大小；follow 时的跟随大小（万分比）由调用者再乘上 */
	public static void SetPetLook(GameObject go, int petId, bool follow = false, bool battle = false, bool resetScale = false) {
		Pet pet = DataCache.getDtoByCls<Pet>(petId);
		if (go == null || pet == null) {
			return;
		}
		// The pet's scale is stored as a percentage, so 150 gives 1.5; 0 or negative falls back to
		// 1.
		float scale = pet.scale / 100f;
		if (scale <= 0f) {
			scale = 1f;
		}
		// In battle, the scale changes only when resetScale is asked for.
		if (resetScale || !battle) {
			go.transform.localScale = Vector3.one * scale;
		}
	}

	/** npc 外观：style 为数字时是模型缩放百分比 */
	public static void SetNpcLook(GameObject go, string style) {
		if (go == null || !IsNumeric(style)) {
			return;
		}
		// IsNumeric allows a minus, so "-50" passes but gives a negative scale, which the next
		// check skips; "120" gives 1.2.
		float scale = int.Parse(style) / 100f;
		if (scale > 0f) {
			go.transform.localScale = Vector3.one * scale;
		}
	}

	//======================================================
	// 迷雾、界面
	//------------------------------------------------------

	/** 进入地图时打开场景雾（地图没有渲染数据时不开） */
	public static void SetMapFog(string mapId, MapDataInfo renderInfo, SceneMap sceneMap) {
		// Fog is on only when the map has render data; mapId and sceneMap are not read.
		RenderSettings.fog = renderInfo != null;
	}

	/** 离开地图时关掉场景雾 */
	public static void CleanMapFog() {
		RenderSettings.fog = false;
	}

	/** 通知主界面刷新下载按钮 */
	public static void JudgeShowOrHideDownBtnInMainUI() {
		if (PlayerModel.Instance.OnShowOrHideDownLoadBtnCallBack != null) {
			PlayerModel.Instance.OnShowOrHideDownLoadBtnCallBack();
		}
	}

	/** 帮助窗口：Help 表中 type 为 helpType 的条目，从第 index 条起 */
	public static void ShowHelpWindow(int helpType, int index = 0) {
		// Entries of the type are sorted by their index field. The index parameter is a position
		// in that sorted list, and values below 0 count as 0.
		List<Help> helps = DataCache.getArrayByClsWithoutSort<Help>().FindAll(h => h.type == helpType);
		helps.Sort((a, b) => a.index.CompareTo(b.index));
		StringBuilder sb = new StringBuilder();
		for (int i = Mathf.Max(0, index); i < helps.Count; i++) {
			if (!string.IsNullOrEmpty(helps[i].title)) {
				// Each title comes before its content lines, colored with createColorText.
				sb.AppendLine(createColorText(helps[i].title, "FED36A"));
			}
			if (helps[i].content != null) {
				foreach (string line in helps[i].content) {
					sb.AppendLine(line);
				}
			}
		}
		WindowManager.showHelpBox(sb.ToString());
	}
}
