/*
 * Replays an end-of-game report by checking every player report, then storing the whole report on
 * the battle controller. DelayFinish is given one second.
 */
using com.obrevel.xy.modules.game.dto;
using UnityEngine;

public class GameReportPlayer : BaseBattleInstPlayer
{
    public override void Excute(GameVideoAction inst)
    {
        GameReport gameReport = inst as GameReport;
        foreach (PlayerGameReport report in gameReport.reports)
        {
            ShowReport(report);
        }

        _instController.GetBattleController().SetGameReport(gameReport);

        DelayFinish(1f);
    }

    void ShowReport(PlayerGameReport report)
    {
        if (report.playerDto == null)
            return;

        // Only the local player's report has its items and pet ids turned into item data.
        if (report.playerDto.id == PlayerModel.Instance.GetPlayer().id)
        {
            AppUtils.GetItemDtos(report.items, false, report.petIds);
        }
    }
}
