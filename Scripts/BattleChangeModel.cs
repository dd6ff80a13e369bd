/*
 * Process-wide singleton that holds two lineup lists set by callers and parses a lineup string
 * into two lists of pet ids. SetLineupInfoToList replaces both id lists on each call, and the
 * getters hand out those same list objects rather than copies.
 */
using System;
using System.Collections.Generic;

public class BattleChangeModel
{
    List<com.obrevel.xy.modules.pet.dto.LineupPetDto> firstLineUpList;
    List<com.obrevel.xy.modules.pet.dto.LineupPetDto> secondLineUpList;

    private List<string> firstPetIdList = new List<string>();
    private List<string> benchPetIdList = new List<string>();

    private static readonly BattleChangeModel instance = new BattleChangeModel();

    public static BattleChangeModel Instance
    {
        get { return instance; }
    }

    public void SetFirstLineUpList(List<com.obrevel.xy.modules.pet.dto.LineupPetDto> list)
    {
        firstLineUpList = list;
    }

    public List<com.obrevel.xy.modules.pet.dto.LineupPetDto> GetFirstLineUpList()
    {
        return firstLineUpList;
    }

    public void SetSecondLineUpList(List<com.obrevel.xy.modules.pet.dto.LineupPetDto> list)
    {
        secondLineUpList = list;
    }

    public List<com.obrevel.xy.modules.pet.dto.LineupPetDto> GetSetSecondLineUpList()
    {
        return secondLineUpList;
    }

    /// <summary>
    /// Expects "ids:ids,ids:ids": the text before the first comma is the first group and the text
    /// after it is the bench, each split on ':'. Empty pieces are dropped, so "1:2:,3" gives first
    /// [1,2] and bench [3]. Anything after a second comma is ignored, and input without a comma
    /// throws when index 1 is read.
    /// </summary>
    public void SetLineupInfoToList(string lineupInfo_)
    {
        // Both lists are cleared first, so each call replaces the previous result instead of
        // adding to it.
        firstPetIdList.Clear();
        benchPetIdList.Clear();

        string[] lineupInfo = lineupInfo_.Split(',');
        string[] firstInfo = lineupInfo[0].Split(':');
        string[] benchInfo = lineupInfo[1].Split(':');

        for (int i = 0, len = firstInfo.Length; i < len; i++)
        {
            if (!string.IsNullOrEmpty(firstInfo[i]))
            {
                firstPetIdList.Add(firstInfo[i]);
            }
        }

        for (int j = 0, len = benchInfo.Length; j < len; j++)
        {
            if (!string.IsNullOrEmpty(benchInfo[j]))
            {
                benchPetIdList.Add(benchInfo[j]);
            }
        }
    }

    /// <summary>
    /// 获取第一组妖灵id
    /// </summary>
    /// <returns></returns>
    public List<string> GetFirstPetIdList()
    {
        // Returns the live list, which the next SetLineupInfoToList call clears and refills.
        return firstPetIdList;
    }

    /// <summary>
    /// 获取第二组妖灵id
    /// </summary>
    /// <returns></returns>
    public List<string> GetBenchPetIdList()
    {
        return benchPetIdList;
    }

    
}
