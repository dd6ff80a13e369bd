/*
 * Fills one growth tool tile from a PetGrowthTool record: an icon loaded by tool id, the
 * description, colour and quality frame chosen by id minus one, the multiplier text, and a VIP
 * marker shown only for VIP tools.
 */
using UnityEngine;
using com.obrevel.xy.modules.pet.data;

public class PetGrowthToolItem : MonoBehaviour {

	public UITexture toolView;
	public UISprite checkSprite;
	public UISprite vipSprite;
	public UILabel label;
	public UILabel multipleLabel;
	
	private PetGrowthTool mPetGrowthTool;
	public void SetData(PetGrowthTool tool_)
	{
		this.mPetGrowthTool = tool_;
		toolView.mainTexture = ReadToolTexture(tool_.id);
		label.text = tool_.desc;
		Color c = AppUtils.GetPetGrowItemColorByIndex(tool_.id - 1);
		label.color = c;
		multipleLabel.color = c;
		string mult = null;
		// rateMulit is in ten-thousandths: 20000 prints as 2, while 15000 prints with one decimal
		// as 1.5.
		if(tool_.rateMulit % 10000 == 0)
		{
			mult = string.Format(I18nMessagesManager.gettext("{0}倍"), tool_.rateMulit / 10000);
		}
		else
		{
			mult = string.Format(I18nMessagesManager.gettext("{0:F1}倍"), tool_.rateMulit / 10000.0f);
		}
		multipleLabel.text = mult;
		checkSprite.spriteName = "ItemQuality_" + AppUtils.GetPetGrowQualityByIndex(tool_.id - 1);
		vipSprite.alpha = (tool_.vip) ? 1 : 0;
	}
	
	private Texture2D ReadToolTexture(int toolId_)
	{
		var texture = ResourceLoader.Load("ArtResources/Images/PetGrowthTool/" + toolId_, "png", false) as Texture2D;
		return texture;
	}
}
