/*
 * Displays one stair row (its id with a stair suffix, its name and its minimum score) and
 * highlights it when it is the player's current stair.
 */
using UnityEngine;
using com.obrevel.xy.modules.cross.data;

public class StairCell : MonoBehaviour {

	public UILabel lvLbl;
	public UILabel nameLbl;
	public UILabel minScoreLbl;
	
	private Stair _dto;
	
	public void SetData(Stair d)
	{
		this._dto = d;
		lvLbl.text = d.id + I18nMessagesManager.gettext("阶");
		nameLbl.text = d.name;
		minScoreLbl.text = d.minScore.ToString();
	}
	
	/// <summary>
	/// Needs SetData first, since it reads _dto; the matching row gets all three labels wrapped by
	/// createColorText with 1eff2e, others get the plain SetData text, so moving the selection also
	/// clears old highlights.
	/// </summary>
	public void SetSelect(int id)
	{
		if(_dto.id == id)
		{
			lvLbl.text = AppUtils.createColorText(_dto.id + I18nMessagesManager.gettext("阶"),"1eff2e");
			nameLbl.text = AppUtils.createColorText(_dto.name , "1eff2e");
			minScoreLbl.text = AppUtils.createColorText(_dto.minScore.ToString() , "1eff2e");
		}else
		{
			lvLbl.text = _dto.id + I18nMessagesManager.gettext("阶");
			nameLbl.text = _dto.name;
			minScoreLbl.text = _dto.minScore.ToString();
		}
	}
	
}
