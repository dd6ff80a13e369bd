/*
 * Runs the guild creation dialog. Open attaches a validator to the name input and shows the cost
 * read from static config entry 1026, tinted when the player's silver is below it. OnCreate checks
 * the name's length and the cost locally before it sends the create request. On success, the guild
 * and player models are updated, battle info is requested again, and the dialog closes, which
 * detaches the validator.
 */
using com.obrevel.xy.services;
using UnityEngine;
using com.obrevel.xy.modules.guild;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.guild.dto;

	public class GuildCreateController : MonoBehaviour
	{
		public UIButton createBtn;
		public UILabel nameLabel;
		public UIInput nameInput;
		public UILabel conditionLabel;
		
		public void Open ()
		{
			nameInput.validator += cnValidator;
			int cost = AppUtils.GetStaticConfigValue(1026,0);
			
			string des = "";
			if(cost > PlayerModel.Instance.GetWealth().silver)
			{
				des = AppUtils.createColorText(I18nMessagesManager.gettext("铜贝 x") + cost,"ff3b3b");
			}else{
				des = I18nMessagesManager.gettext("铜贝 x")+cost;
			}
			conditionLabel.text = des;
		}
		void OnCreate()
		{
			char[] str = nameLabel.text.ToCharArray();
			int count = 0;
			// Characters that pass IsHasChZN count 2 and those that pass IsHasEngAndFigure count
			// 1; any other character stops creation with a tip. For example, two characters
			// counted at 2 each score 4 and pass, while "abc" scores 3 and fails the 4–8 range.
			for (int i = 0; i < str.Length; i ++) {
				if(  AppUtils.IsHasChZN(str[i].ToString()))
				{
					count = count + 2;
				}else if(AppUtils.IsHasEngAndFigure(str[i].ToString()))
				{
					count++;
				}else{
					
					TipManager.AddRedTip(I18nMessagesManager.gettext("请输入简体中文,字母,数字"));
					return ;
				}
			}
			if(count < 4 || count > 8)
			{
				TipManager.AddRedTip(I18nMessagesManager.gettext("只能是4-8个字符"));
				return ;
			}
			int cost = AppUtils.GetStaticConfigValue(1026,0);
			// CheckSilverPass makes the decision here, and this method only returns when it fails.
			if(!AppUtils.CheckSilverPass(cost))
			{
				return;
			}
			ServiceRequestAction.requestServer(GuildService.createNewGuild(nameLabel.text),I18nMessagesManager.gettext("创建帮会"),CreateGuildSuccess);
			
		}
		void CreateGuildSuccess(GeneralResponse e)
		{
			GuildDto dto = e as GuildDto;
			GuildModel.Instance.upDateMyGuildInfo(dto);
			PlayerModel.Instance.setGuildIdAndName(dto.guildId,dto.guildName);
			TipManager.AddGreenTip(I18nMessagesManager.gettext("成功创建帮会"));
			// Requests battle info again; OnHasGuildBattleActivety fires when the reply arrives.
			GuildBattleModel.Instance.upDateGuildBattleInfo();
			OnClose();
		}
		char cnValidator(string curText, char nextChar)
		{
			// A character with no glyph in the label's bitmap font is rejected. Returning char 0
			// tells the input to drop that character.
			BMGlyph glyph = nameInput.label.font.bmFont.GetGlyph(nextChar);
			if (glyph == null)
			{
				TipManager.AddRedTip(I18nMessagesManager.gettext("请输入简体中文,字母,数字"));
				return (char)0;
			}
			return nextChar;
		}
		
		void OnClose()
		{
			// Detaches the validator added in Open, so opening the dialog again does not attach it
			// twice.
			nameInput.validator -=  cnValidator;
			ProxyGuildModule.Close();
		}
	}
