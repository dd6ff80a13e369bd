/*
 * Keeps the goods list for the open shop, as a singleton shared with the shop UI. openShop fills
 * _goods by type: random shops from a server request, the mall from a server list cached until
 * ClearMallData, and other shops by filtering the static ShopItem data. The optional callback runs
 * only after _goods has been replaced. refreshRemainTime is set from server replies and counted
 * down by ShopController.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using com.obrevel.xy.services;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.player.data;

public class ShopModel {

	public const int TYPE_SHOP = 1;
	public const int TYPE_RANDOM_SHOP = 2;
	public const int TYPE_MALL = 100;

	public delegate void OnMallItemChangedDelegate(PlayerBuyMallItemDto item);
	/// <summary>
	/// Raised by upDateMallItem for each mall entry whose server-side remaining count changed.
	/// </summary>
	public OnMallItemChangedDelegate OnMallItemChanged;

	/// <summary>
	/// Holds ShopItem, RandomShopItemDto, MallItem or PlayerBuyMallItemDto objects, depending on
	/// the last load; callers cast according to the shop type they asked for.
	/// </summary>
	private ArrayList _goods;
	private int _type;
	private int _subType;
	
	/// <summary>
	/// Cached mall reply; while it is set, opening the mall reuses it without a request.
	/// </summary>
	private PlayerBuyMallItemListDto _playerBuyMallItemListDto = null;

	
	private static readonly ShopModel instance = new ShopModel();
	public static ShopModel Instance{
		get{
			return instance;
		}
	}
	public int refreshRemainTime{
		get;
		set;
	}
	
	/// <summary>
	/// For random shops and an uncached mall, the callback runs later inside the server reply, so
	/// callers must not read getGoods straight after this returns.
	/// </summary>
	public void openShop(int type, int subType, Action OnShowItem = null) {
		_type = type;
		if(_type == TYPE_RANDOM_SHOP){
			ServiceRequestAction.requestServer( RandomShopService.shop(subType), I18nMessagesManager.gettext("商店信息"),delegate(GeneralResponse e){
				RandomShopDto resp =  e as RandomShopDto;
				refreshRemainTime = resp.refreshRemainTime;
				_goods = new ArrayList();
				foreach(RandomShopItemDto dto in resp.items){
					// The initial random shop list drops items with no shopItem or not for sale. A
					// refresh in refreshRandomShop applies the same filter.
					if(dto.shopItem != null && dto.shopItem.sell){ //只显示出售物品
						_goods.Add(dto);
					}
				}
				if(OnShowItem != null ) {
					OnShowItem();
				}
			});
		}else if(_type == TYPE_MALL){
			if(_playerBuyMallItemListDto != null)
			{
				handleMall( _playerBuyMallItemListDto, OnShowItem);
			}
			else
			{
				ServiceRequestAction.requestServer( ShopService.allBuyMallItem(),I18nMessagesManager.gettext("商城信息"),delegate(GeneralResponse e){
					PlayerBuyMallItemListDto dtos =  e as PlayerBuyMallItemListDto;
					handleMall( dtos, OnShowItem);
				});
			}
		}else{
			setSubType(subType);
			if(OnShowItem != null ) {
				OnShowItem();
			}
		}
	}
	
	/// <summary>
	/// Null entries in the reply are dropped before the list is shown.
	/// </summary>
	private void handleMall(PlayerBuyMallItemListDto dtos, Action OnShowItem){
		_playerBuyMallItemListDto = dtos;
		_goods = new ArrayList();
		for(int i = 0;i<dtos.items.Count;i++){
			if(dtos.items[i] != null){
				_goods.Add(dtos.items[i]);
			}
		}
		if(OnShowItem != null ) {
			OnShowItem();
		}
	}
	
	/// <summary>
	/// Handles the reply the same way as the random branch of openShop, but asks the server for new
	/// stock.
	/// </summary>
	public void refreshRandomShop( int shopId, Action OnShowItem) {
		ServiceRequestAction.requestServer( RandomShopService.refresh(shopId),I18nMessagesManager.gettext("商店信息"),delegate(GeneralResponse e){
			RandomShopDto resp =  e as RandomShopDto;
			refreshRemainTime = resp.refreshRemainTime;
			_goods = new ArrayList();
			foreach(RandomShopItemDto dto in resp.items){
				if(dto.shopItem != null && dto.shopItem.sell){ //只显示出售物品
					_goods.Add(dto);
				}
			}
			if(OnShowItem != null ) {
				OnShowItem();
			}
		});
	}
	
	/// <summary>
	/// Starts a fresh list each time so goods from the previous shop never carry over.
	/// </summary>
	private void setSubType(int subType){
		_subType = subType;
		_goods = new ArrayList();
		if(_type == TYPE_MALL){
			setGoodsForEmporium();
		}else if(_type == TYPE_SHOP){
			setGoodsForShop(subType);
		}
	}
	
	private void setGoodsForEmporium(){

		List<MallItem> mallItemlist = DataCache.getArrayByClsWithoutSort<MallItem>();
		
		foreach(MallItem item in mallItemlist){
			if(item.type==_subType && item.sell) {
				_goods.Add(item);
			}	
		}

	}
	
	private void setGoodsForShop(int shopId){
		List<ShopItem> shopItemlist = DataCache.getArrayByClsWithoutSort<ShopItem>();
		foreach(ShopItem item in shopItemlist){
			if(item.shopId == shopId && item.sell) {
				_goods.Add(item);
			}	
		}
	}
	
	public ArrayList getGoods() {
		return _goods;
	}

	public void ClearMallData()
	{
		_playerBuyMallItemListDto = null;
	}
	
	/// <summary>
	/// Only PlayerBuyMallItemDto entries with a matching mallItemId are changed; other goods types
	/// fail the cast and are skipped. The edit is made in place, so when _goods came from
	/// handleMall, the cached mall reply holds the same objects and sees the new count too.
	/// </summary>
	public void upDateMallItem( MallItemUpdateNotify dto ) {
		for(int i = 0; i < _goods.Count; i++) {
			PlayerBuyMallItemDto itemDto = _goods[i] as PlayerBuyMallItemDto;
			if(itemDto!=null && itemDto.mallItemId == dto.mallItemId) {
				itemDto.serverResidue = (int)dto.residueNum;
				if(OnMallItemChanged!=null)
				{
					OnMallItemChanged(itemDto);
				}
			}
		}
			
	}
	
}
