/*
 * Singleton cache of the payment configuration. Setup requests the configuration from
 * ServiceProviderManager until one has been stored. The callback indexes the parsed items by
 * commodityId so GetPayItemVO can find them by product identifier.
 */
using UnityEngine;
using System.Collections.Generic;


public class PayInfoModel
{
    private static readonly PayInfoModel instance = new PayInfoModel();
    public static PayInfoModel Instance
    {
        get
        {
            return instance;
        }
    }

    private Dictionary<string , PayItemVO> payIndexDict;
    private PayInfoVO _payInfoVO;
    private PayInfoVO _payInfoVO_ljk;
    private PayInfoVO _payInfoVO_jbgp;

    public void Setup()
    {
        // A null reply is stored as null, so a later Setup asks again.
        if (_payInfoVO == null)
        {
            ServiceProviderManager.RequestPayconfig(OnPayInfoGot);
        }
    }

    private void OnPayInfoGot(PayInfoVO vo)
    {
        if(vo != null)
        {
            payIndexDict = new Dictionary<string, PayItemVO>();
            List<PayItemVO> list = vo.GetBodys();
            for (int i = 0, size = list.Count; i < size; i++)
            {
                // Items without a commodity id, such as four-field entries, are not indexed. When
                // an id repeats, the first item wins.
                if (list[i].commodityId != null && !payIndexDict.ContainsKey(list[i].commodityId))
                    payIndexDict.Add(list[i].commodityId, list[i]);
            }
        }

        _payInfoVO = vo;
    }
    
    private void OnPayInfoGot_ljk(PayInfoVO vo)
    {
        _payInfoVO_ljk = vo;
    }
    
    private void OnPayInfoGot_jbgp(PayInfoVO vo)
    {
        _payInfoVO_jbgp = vo;
    }

    public PayInfoVO GetPayInfoVO()
    {
        return _payInfoVO;
    }

    /// <summary>
    /// Returns null before the configuration arrives or for an unknown id.
    /// </summary>
    public PayItemVO GetPayItemVO(string productIdentifier)
    {
        if (payIndexDict != null && payIndexDict.ContainsKey(productIdentifier))
        {
            return payIndexDict[productIdentifier];
        }
        return null;
    }
}
