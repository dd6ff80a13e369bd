/*
 * Payment configuration record whose body string packs the purchasable items. GetBodys splits body
 * on commas into entries, and each entry on colons into rmb:gold:hot:icon. Optional trailing
 * fields are commodityId, goldAddition and isDefault.
 */
using System;
using System.Collections.Generic;


public class PayInfoVO
{
    public int id;
    public string channelId;
    public string adContent;
    public string floorContent;
    public int returnRate;
    public string body;

    public PayInfoVO()
    {

    }

    public List<PayItemVO> GetBodys()
    {
        List<PayItemVO> list = new List<PayItemVO>();
        if (body != null)
        {
            // Example: "6:60:1:a1:p1:10:1" gives rmb 6, gold 60, hot, icon a1, commodity p1, 10
            // bonus gold and default. "6:60:0:a1" gives an item with no commodity id.
            string[] bs = body.Split(',');
            for (int i = 0; i < bs.Length; i++)
            {
                string[] b = bs[i].Split(':');

                // Entries with fewer than four fields are skipped, and a non-numeric amount makes
                // Parse throw.
                if (b.Length == 4)
                {
                    PayItemVO payVO = new PayItemVO();
                    payVO.rmb = float.Parse(b[0]);
                    payVO.gold = int.Parse(b[1]);
                    // Only the exact text "1" counts as true.
                    payVO.isHot = (b[2] == "1") ? true : false;
                    payVO.iconPath = b[3];

                    list.Add(payVO);
                }
                else if (b.Length >= 5)
                {
                    PayItemVO payVO = new PayItemVO();
                    payVO.rmb = float.Parse(b[0]);
                    payVO.gold = int.Parse(b[1]);
                    payVO.isHot = (b[2] == "1") ? true : false;
                    payVO.iconPath = b[3];
                    payVO.commodityId = b[4];
                    if (b.Length > 5)
                    {
                        payVO.goldAddition = int.Parse(b[5]);
                    }
                    if (b.Length > 6)
                    {
                        payVO.isDefault = (b[6] == "1") ? true : false;
                    }
                    list.Add(payVO);
                }
            }
        }
        return list;
    }
}

/// <summary>
/// One purchasable item parsed from PayInfoVO.body.
/// </summary>
public class PayItemVO
{
    public float rmb;
    public int gold;
    public bool isHot;
    public string iconPath;
    public string commodityId;
    public int goldAddition;
    public bool isDefault;
}
