/*
 * Fills the result panel of an automatic gem mix from a GemAutoMixResultDto. Open writes the
 * success count, failure count and silver spent, then builds one text line for each gained item.
 * The close handler hands shutdown back to ProxyGemMixResultModule.
 */
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.dto;
using UnityEngine;
using System.Text;

public class GemMixResultController : MonoBehaviour
{
	public UILabel successLabel;
	public UILabel failedLabel;
	public UILabel consumeTongBeiLabel;
	public UILabel gainItemsContentLabel;

	public void Open(GemAutoMixResultDto dto)
	{
		successLabel.text = I18nMessagesManager.gettext("[F8C460]成功[-]   ") + dto.successTimes + I18nMessagesManager.gettext(" 次");
		failedLabel.text = I18nMessagesManager.gettext("[636363]失败[-]   ") + dto.failTimes + I18nMessagesManager.gettext(" 次");

		consumeTongBeiLabel.text = dto.silverConsume.ToString();

		// When items is null or empty, the gains label is left untouched and keeps its previous
		// text.
		if(dto.items != null && dto.items.Count >0 )
		{
			StringBuilder sb = new StringBuilder();
			for(int i=0;i<dto.items.Count;++i)
			{
				ItemDto idto = dto.items[i];
				var gem = idto.item as com.obrevel.xy.modules.player.data.Gem;

				// The line break goes before every entry except the first, so the text has no
				// trailing empty line.
				if (i != 0)
					sb.AppendLine();

				sb.Append (I18nMessagesManager.gettext ("[549686]获得[-]   "));

				var colorCode = AppUtils.GetColorByItemQualityToString (gem.quality);
				var str = string.Format ("[{0}]{1}[-]", colorCode, gem.name);
				// PadRight counts the colour markup characters as well as the name, so the visible
				// name width varies with tag length.
				sb.Append (str.PadRight(15, ' '));
			
				str = idto.itemCount.ToString();
				sb.Append (str.PadLeft (2, ' '));
				sb.Append (I18nMessagesManager.gettext("个"));
			}

			gainItemsContentLabel.text = sb.ToString();
		}
	}

	private void OnCloseButtonClicked()
	{
		ProxyGemMixResultModule.Close();
	}

}
