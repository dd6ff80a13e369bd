/*
 * Keeps the player's goods in a singleton dictionary keyed by goodsId, filled from the server's
 * goods list, and notifies listeners through OnAddGoods and OnRemoveGoods. Setup must run before
 * any lookup, add or remove, because it creates the dictionary.
 */
using UnityEngine;
using System.Collections.Generic;
using com.obrevel.xy.modules.goods.dto;
using com.obrevel.xy.services;
using com.obrevel.xy.modules;
using cn.gecko.broadcast;

public class PlayerGoodsModel
{
	public delegate void CallbackDelegateVoid(int goodsId);
	public CallbackDelegateVoid OnAddGoods;
	public CallbackDelegateVoid OnRemoveGoods;
	
	public PlayerGoodsModel ()
	{

	}
	
	private static readonly PlayerGoodsModel instance = new PlayerGoodsModel ();
	
	public static PlayerGoodsModel Instance {
		get {
			return instance;
		}
	}

	private Dictionary<int, PlayerGoodsDto> _goods = null;
	
	public void Setup ()
	{
		if (_goods == null)
		{
			_goods = new Dictionary<int, PlayerGoodsDto>();
		}
		else
		{
			_goods.Clear();
		}
	}
	
	public void GetList ()
	{
		ServiceRequestAction.requestServer(GoodsService.enter(), "", OnGoodsGotSuccess);
	}

	private  void OnGoodsGotSuccess(GeneralResponse dataList)
	{
		DataList _dataList = dataList as DataList;
		
		foreach (PlayerGoodsDto dto in _dataList.items)
		{
			AddGoodsDto(dto);
		}
	}
	
	public PlayerGoodsDto GetPlayerGoodsDto(int goodsId)
	{
		PlayerGoodsDto dto = null;
		
		_goods.TryGetValue(goodsId, out dto);
		
		return dto;
	}
	
	public void AddGoodsDto(PlayerGoodsDto dto)
	{
		// An existing goodsId keeps its first DTO, and duplicates are ignored without raising an
		// event.
		if (_goods.ContainsKey(dto.goodsId))
			return;
		_goods[dto.goodsId] = dto;
		
		if(OnAddGoods != null )
			OnAddGoods(dto.goodsId);
	}
	
	public void RemoveGoodsDto(string id)
	{	
		int removeId = 0;

		// Removal matches on the DTO's id string rather than the key; with no match removeId stays
		// 0, so only an entry keyed 0 could then be removed.
		foreach(PlayerGoodsDto cGood in _goods.Values)
		{
			if (cGood.id == id) 
			{
				removeId = cGood.goodsId;
				break;
			}
		}
		
		if (_goods.ContainsKey(removeId))
		{
			_goods.Remove(removeId);
			
			if (OnRemoveGoods != null)
				OnRemoveGoods(removeId);
		}
	}
	
	
}
