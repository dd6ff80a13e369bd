/*
 * Builds the recharge screen from the cached pay info: one cell per offer, up to six, while
 * tracking the offer with the most gold. Clicking a cell marks it selected and starts a charge for
 * it. The tips panel's buttons switch back to the info panel and then charge either the last
 * chosen offer or the largest one.
 */
using UnityEngine;
using System.Collections.Generic;

/**
 * 充值界面
 */

public class PayController : MonoBehaviour
{
	public UILabel adContentlbl;
	public UILabel floorContentlbl;
	public UIGrid payItemCellGroup;
	public UILabel currLbl;
	public UILabel maxLbl;
	public UILabel returnRatelbl;
	public UIPanel payInfoPanel;
	public UIPanel payTipsPanel;
	

	PayItemVO _maxPayItemVO;
	PayItemVO _currPayItemVO;
	List<PayItemCell> _cellList;

	private GameObject _prefab;

	void Awake ()
	{
		_prefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/PayModule/PayItemCell") as GameObject;
	}

	public void Open(PayInfoVO vo)
	{
		LoadCellItem ();
	}

	private void addPayItem (PayItemVO vo)
	{
		if (_prefab == null)
		{
			GameDebuger.Log("prefab == null");
			return;
		}
		GameObject go = NGUITools.AddChild (payItemCellGroup.gameObject, _prefab);
		PayItemCell cell = go.GetComponent<PayItemCell>();
		cell.SetData(vo, this);
		_cellList.Add(cell);
		payItemCellGroup.Reposition();
	}

	public void pay (PayItemVO vo)
	{
		for (int i=0; i<_cellList.Count; i++) {
			// Selection is by reference, so only the cell holding this exact object is marked.
			_cellList[i].setSelect(vo == _cellList[i].GetData());
		}
		_currPayItemVO = vo;
		Charge (vo);
	}

	public void OnPayCurr()
	{
		OnClosePayTips ();
		// _currPayItemVO is set only by pay, so a cell must have been chosen before this runs.
		Charge (_currPayItemVO);
		
	}

	public void OnPayMax()
	{
		OnClosePayTips ();
		Charge (_maxPayItemVO);
		
	}

	private void Charge(PayItemVO vo)
	{
		ServiceProviderManager.Charge (vo.rmb, vo.commodityId);
	}

	public void OnClosePayTips()
	{
		NGUITools.SetActive (payTipsPanel.gameObject, false);
		NGUITools.SetActive (payInfoPanel.gameObject, true);
	}

	public void OnClose ()
	{
		ProxyPayModule.Close();
	}
	

	private void LoadCellItem()
	{
		PayInfoVO vo = PayInfoModel.Instance.GetPayInfoVO ();
		_cellList = new List<PayItemCell>();
		adContentlbl.text = vo.adContent;
		floorContentlbl.text = vo.floorContent;

		List<PayItemVO> bodys = vo.GetBodys ();
		int count = bodys.Count;
		// Only the first six offers are shown and considered for the maximum; for example, gold
		// amounts 60, 300, 980, 1980, 3280, 6480, 9999 give a maximum of 6480.
		if (count>6) {
			count = 6;
		}
		for (int i=0;i<count;i++) {
			if (_maxPayItemVO == null) {
				_maxPayItemVO = bodys[i];
			}else{
				// The strict comparison keeps the earlier offer when gold amounts tie.
				if (_maxPayItemVO.gold<bodys[i].gold) {
					_maxPayItemVO = bodys[i];
				}
			}
			addPayItem (bodys[i]);
		}
		returnRatelbl.text = vo.returnRate+"%";
		if (_maxPayItemVO != null) {
			maxLbl.text = AppUtils.toText (I18nMessagesManager.gettext ("充值{}元宝"), _maxPayItemVO.gold.ToString ());
		}
	}
}
