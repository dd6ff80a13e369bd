/*
 * Shows one mall goods entry: name, item icon, price with or without a discount, and a marker when
 * eachCount is set. Taps on the row or its ItemCell go to MallNavigatorContent.setBuyItem.
 * subCount adds bought units and hides the row once mallItemCount reaches a positive eachCount.
 * upDate hides it when serverResidue is 0. setData must run before these calls, since they use
 * _content and _goods.
 */
using UnityEngine;
using com.obrevel.xy.modules.player.dto;
using cn.gecko.player.msg;

public class MallItemCell:MonoBehaviour
{
	public UISprite selectBg;
	public GameObject itemPos;
	public UISprite discountImg;
	public UISprite newImg;
	public UILabel nameLal;
	public UILabel newPriceLal;
	public UILabel oldPriceLal;
	public UISprite newPriceImg;
	public UISprite oldPriceImg;
	public UISprite oldPriceLine;
	public UISprite purchaseSprite;
	public UISprite vipLvSpriteStr;
	public UISprite vipLvSprite;
	
	private MallNavigatorContent _content;
	

	private PlayerBuyMallItemDto _goods;
	private ItemCell itemCell;
	private GameObject prefab;
	
	void Awake()
	{
		string propPrefnfb = "Prefabs/Module/MainView/TabView/TabPacketContent/ItemCellPrefab";
		prefab = ResourcePoolManager.Instance.SpawnUIPrefab(propPrefnfb) as GameObject;
	}
	
	/// <summary>
	/// The ItemCell is created on the first call only and reused after that. depth becomes its
	/// local z position.
	/// </summary>
	public void addItem(GameObject go,float depth = 0)
	{
		if(prefab ==null){GameDebuger.Log("prefab == null",true);return;}
		if(itemCell == null)
		{
			GameObject itemGo = NGUITools.AddChild(go,prefab);
			itemGo.transform.localPosition = new Vector3(0,0,depth);
			itemCell = itemGo.GetComponent<ItemCell>();
		}
	}

	void Start ()
	{
		newImg.enabled = false;
	}
	
	void Update ()
	{
	
	}
	
	public void setData(PlayerBuyMallItemDto goodsData,MallNavigatorContent content)
	{
		_content = content;
		selectBg.enabled = false;
		_goods = goodsData;
		// When the goods, its mallItem or its item is missing, the whole row is hidden.
		if(_goods != null && _goods.mallItem != null && _goods.mallItem.item !=null)
		{
			nameLal.text = _goods.mallItem.item.name;
			addItem(itemPos,-2);
			itemCell.setData(PackItemUtils.getPackitemDto(_goods.mallItem.item),OnItemClick);
			// For example, originalGold 100 and gold 80 show 100 with the strike line and 80 as
			// the new price. An originalGold of 0 or 80 shows only 80, with no line.
			if(_goods.mallItem.originalGold> 0 &&	_goods.mallItem.originalGold != _goods.mallItem.gold)
			{
				
				discountImg.enabled = true;
				oldPriceImg.enabled = true;
				oldPriceLal.text = AppUtils.createColorText(_goods.mallItem.originalGold+"",15351859);
				oldPriceLine.enabled = true;
				newPriceImg.enabled = true;
				newPriceLal.text = _goods.mallItem.gold+"";
			}
			else
			{
				discountImg.enabled = false;
				oldPriceImg.enabled = true;
				oldPriceLal.text = AppUtils.createColorText(_goods.mallItem.gold+"",16777215);
				oldPriceLine.enabled = false;
				newPriceImg.enabled = false;
				newPriceLal.text = "";
			}
			
			NGUITools.SetActiveSelf(purchaseSprite.gameObject,_goods.mallItem.eachCount>0);
	
		}else
		{
			NGUITools.SetActiveSelf(gameObject,false);
		}
	}

	public void subCount(int count)
	{
		bool isOK = true;
		// Adds count rather than subtracting it. For example, with eachCount 3, mallItemCount 2
		// and count 1 the total reaches 3 and the row hides. Any lower total re-selects the row
		// instead.
		_goods.mallItemCount += count;
		if(_goods.mallItem.eachCount > 0 && _goods.mallItem.eachCount <= _goods.mallItemCount)
		{
			NGUITools.SetActiveSelf(gameObject,false);
			_content.Reposition();
			isOK = false;
		}
		if(isOK)
		{
			OnClick();
		}
	}

	public void upDate(PlayerBuyMallItemDto goodsData)
	{
		_goods = goodsData;
		// Any serverResidue other than 0 only replaces the stored data and leaves the display
		// unchanged.
		if(goodsData.serverResidue ==0)
		{
			NGUITools.SetActiveSelf(gameObject,false);
			_content.Reposition();
		}
	}
	
	public void setSelect(bool b)
	{
		selectBg.enabled = b;
	}
	
	public PlayerBuyMallItemDto getData()
	{
		return _goods;
	}
	
	public void OnClick()
	{
		_content.setBuyItem(this);
	}
	
	public void OnItemClick(PackItemDto dto)
	{
		_content.setBuyItem(this);
	}

	
}
