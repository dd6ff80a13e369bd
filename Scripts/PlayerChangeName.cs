/*
 * Name-change dialog. A validator filters each typed character, counting a character matched by
 * the 一-龥 range as 2 and a letter or digit as 1, and caps the total at 8. Confirm requires a total
 * of 4 to 8, then sends the rename if the player holds the item named by static config 1258 or
 * passes the gold check for its price. Success writes the name into PlayerModel, and both outcomes
 * close the dialog.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using cn.gecko.player.data;
using cn.gecko.commons.data;
using cn.gecko.player.msg;
using cn.gecko.broadcast;
using com.obrevel.xy.services;
public class PlayerChangeName : MonoBehaviour {
	private static Regex RegCHZN = new Regex("[一-龥]"); 
	private static Regex RegEngAndFigure =new Regex("^[A-Za-z0-9]{1}$"); 
	
	public UIInput inputLbl;
	
	public UILabel errortLbl;
	
	public UILabel buyPriceLbl;
	
	void Awake (){
		inputLbl.validator += MyValidator;
	}
	
	void Start () {
		if(buyPriceLbl != null) buyPriceLbl.text = I18nMessagesManager.gettext("改名需消耗") + GetPropsBuyPrice().name + I18nMessagesManager.gettext("或") + GetPropsBuyPrice().buyPrice.ToString() + I18nMessagesManager.gettext("元宝");
	}
	
	void OnDestroy(){
		inputLbl.validator -= MyValidator;
	}
	
	//中文正规匹配
	public bool IsHasChZN(string InputText)
	{
		return RegCHZN.IsMatch(InputText);
	}
	
	//英文和数字匹配
	public bool IsHasEngAndFigure(string str)
	{
		return RegEngAndFigure.IsMatch(str);
	}
	
	private char MyValidator(string cutStr, char nextChar)
	{
		if(errortLbl != null) errortLbl.text = string.Empty;
		
		// Returning 0 rejects the character, so characters without a glyph in the label's font are
		// refused.
		BMGlyph glyph = inputLbl.label.font.bmFont.GetGlyph(nextChar);
		
		int lengthStr = 0;
		
		if(glyph == null) return (char)0;
		
		// The new character's cost is added first. Existing characters are then counted, with any
		// non-matching character counted as 1.
		if(IsHasChZN(nextChar.ToString()) ) lengthStr += 2;
		else if(IsHasEngAndFigure(nextChar.ToString())) lengthStr ++;
		else { if(errortLbl != null) errortLbl.text = I18nMessagesManager.gettext("角色名称只能含有数字、字母和汉字"); return (char)0; }
		
		char[] cutStrarr =  cutStr.ToCharArray();
		
		for(int i = 0; i < cutStrarr.Length; i++)
		{
			if(IsHasChZN(cutStrarr[i].ToString())) lengthStr +=2;
			else  lengthStr ++;
		}
		
		// For example, "ab" plus a new CJK character totals 4 and is accepted, while four CJK
		// characters already typed total 8, so any further character is rejected.
		if( lengthStr <= 8) return nextChar;
		else { if(errortLbl != null) errortLbl.text = I18nMessagesManager.gettext("只能是4-8个字符"); return (char)0; }
	}
	
	//点击确认按钮
	private void ClickSureBtn()
	{
		int lengthStr = 0;
		
		char[] inputTextarr = inputLbl.text.ToCharArray();
		
		for(int i = 0; i < inputTextarr.Length; i++)
		{
			if(IsHasChZN(inputTextarr[i].ToString())) lengthStr +=2;
			else  lengthStr ++;
		}
		
		// Two CJK characters give 4 and pass, while "abc" gives 3 and shows the length error.
		if(lengthStr <= 8 && lengthStr >= 4)
		{
			if(IsPlayerHas(1258)) 
			{
				ServiceRequestAction.requestServer(PlayerService.modify(inputLbl.text.ToString()), I18nMessagesManager.gettext("修改角色名称中"), ChangeNameSuccess, ChagngeNameFail);
			}
			else if(AppUtils.CheckGoldPass(GetPropsBuyPrice().buyPrice, true))
			{
				ServiceRequestAction.requestServer(PlayerService.modify(inputLbl.text.ToString()), I18nMessagesManager.gettext("修改角色名称中"), ChangeNameSuccess, ChagngeNameFail);
			}
			else
			{
				if(errortLbl != null) errortLbl.text = I18nMessagesManager.gettext("没有花名册且元宝不足");
			}
		}
		else
		{
			if(errortLbl != null) errortLbl.text = I18nMessagesManager.gettext("只能是4-8个字符");
			
			return;
		}
	}
	
	//改名中成功回调
	private void ChangeNameSuccess(GeneralResponse e)
	{
		// The name is read from the input field again to update both the player object and the
		// model's name record.
		PlayerModel.Instance.GetPlayer ().nickname = inputLbl.text.ToString();
		
		PlayerModel.Instance.UpdatePlayerName(PlayerModel.Instance.GetPlayerId(), inputLbl.text.ToString());

		ProxyPlayerChangeName.Close();
		
		TipManager.AddGreenTip(I18nMessagesManager.gettext("改名成功"));
	}
	
	//改名中失败回调
	private void ChagngeNameFail(ErrorResponse e)
	{
		TipManager.AddRedTip(e.message.ToString());
		ProxyPlayerChangeName.Close();
	}
	
	//点击取消按钮
	private void ClickCancle()
	{
		ProxyPlayerChangeName.Close();
	}
	
	//检测花名册
	private bool IsPlayerHas(int staticNum)
	{
		StaticConfig config = DataCache.getDtoByCls<StaticConfig> (staticNum);
		if (config != null) {
			List<PackItemDto> _backListDto = PacketModel.Instance.GetBackpackDto ().dtos;
			foreach (PackItemDto i in _backListDto) {
				// The config value is parsed as an item id and compared with every backpack item.
				if (i.itemId == int.Parse(config.value)) {
					return true;
				}
			}
		}
		return false;
	}
	
	//获取购买改名卡购买信息
	private RealItem GetPropsBuyPrice()
	{
		StaticConfig config = DataCache.getDtoByCls<StaticConfig> (1258);
		if (config != null) {
			// Returns null when the config is missing or the item is not a RealItem. Start calls
			// this twice.
			RealItem i = DataCache.getDtoByCls<GeneralItem> (int.Parse (config.value)) as RealItem;
			
			return i;
		}
		return null;
	}
}
