/*
 * Runs the countdown screen shown before a cross-server PvP battle replay. setData puts the local
 * player's contingent on the left and the opponent on the right, fills names, levels, stair
 * titles, scores and portraits, then starts the countdown. Each timer tick decrements count and
 * shows the remaining digit. When count reaches zero, EnterBattle releases the timer, closes the
 * screen and plays the stored video. The notify sound plays at the start and on every tick except
 * the last.
 */
using UnityEngine;
using com.obrevel.xy.modules.cross.dto;
using com.obrevel.xy.modules.cross.data;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.escort.dto;
using com.obrevel.xy.modules.player.dto;

/// <summary>
/// 跨服战斗战前准备Ui
/// </summary>
public class CrossGameReadyPrefabController : MonoBehaviour
{
	/// <summary>
	/// Hidden when the countdown starts and shown from the first tick, with its sprite name set to
	/// the remaining digit.
	/// </summary>
	public UISprite countSprite;
	
	public UILabel lhsNamelbl;
	public UILabel lhsLvlbl;
	public UITexture lhsPicture;
	public UILabel lhsTitleLabel;
	public UILabel lhsScoreLabel;
	
	public UILabel rhsNamelbl;
	public UILabel rhsLvlbl;
	public UITexture rhsPicture;
	public UILabel rhsTitleLabel;
	public UILabel rhsScoreLabel;
	
	/// <summary>
	/// 自己推塔奖励文本
	/// </summary>
	public UILabel selfSliverLbl;
	/// <summary>
	/// 他人推塔奖励文本
	/// </summary>
	public UILabel otheSliverrLbl;
	
	GameReport _dto;
	BattleCommand.Command _battleResult;
	ContingentDto _self;
	ContingentDto _enemy;
	CrossPvpGameVideo curGameVideo;
	private MonoTimer timer;
	/// <summary>
	/// Starting at 4, the ticks show 3, 2 and 1, and the fourth tick enters the battle.
	/// </summary>
	int count = 4;

	private static string NotifySoundUrl = "sound_plot/sounde_scene_13";
	
	public void setData(CrossPvpGameVideo gameVideo)
	{
		curGameVideo = gameVideo;
		ContingentDto temp1;
		ContingentDto temp2;
		// The contingent matching the local player id goes on the left; when neither matches, A is
		// placed there.
		if (gameVideo.AContingent.playerId == PlayerModel.Instance.GetPlayerId())
		{
			temp1 = gameVideo.AContingent;
			temp2 = gameVideo.BContingent;
		}
		else if (gameVideo.BContingent.playerId == PlayerModel.Instance.GetPlayerId())
		{
			temp1 = gameVideo.BContingent;
			temp2 = gameVideo.AContingent;
		}
		else
		{
			temp1 = gameVideo.AContingent;
			temp2 = gameVideo.BContingent;
		}
		_self = temp1;
		_enemy = temp2;
		setSelf(temp1.nickname, temp1.grade, temp1.gender, temp1.score,temp1.stairId);
		setEnemy(temp2.nickname, temp2.grade, temp2.gender, temp2.score,temp2.stairId);
		SetLbl(gameVideo);
		StartCount ();
	}

	void setSelf(string name, int lv, int gender, int score,int stairId)
	{
		Stair _stair = DataCache.getDtoByCls<Stair>(stairId);
		lhsNamelbl.text = name;
		lhsLvlbl.text = "Lv" + lv;
		lhsTitleLabel.text = _stair == null ? I18nMessagesManager.gettext("无") : _stair.name;
		lhsScoreLabel.text = score + "";
		// Gender 0 loads one portrait, and any other value loads the other.
		if (gender == 0)
		{
			lhsPicture.mainTexture = ResourceLoader.Load("ArtResources/Images/PlayerFace/nvzhu", "png") as Texture2D;
		}
		else
		{
			lhsPicture.mainTexture = ResourceLoader.Load("ArtResources/Images/PlayerFace/nanzhu", "png") as Texture2D;
		}
	}
	/// <summary>
	/// Mirror of setSelf for the right-hand labels.
	/// </summary>
	void setEnemy(string name, int lv, int gender, int score,int stairId)
	{
		Stair _stair = DataCache.getDtoByCls<Stair>(stairId);
		rhsNamelbl.text = name;
		rhsLvlbl.text = "Lv" + lv;
		rhsTitleLabel.text = _stair == null ? I18nMessagesManager.gettext("无") : _stair.name;
		rhsScoreLabel.text = score + "";
		if (gender == 0)
		{
			rhsPicture.mainTexture = ResourceLoader.Load("ArtResources/Images/PlayerFace/nvzhu", "png") as Texture2D;
		}
		else
		{
			rhsPicture.mainTexture = ResourceLoader.Load("ArtResources/Images/PlayerFace/nanzhu", "png") as Texture2D;
		}
	}

	/// <summary>
	/// Fills the reward labels only for an escort rob video. The creator sees their own report's
	/// items on a win and nothing on a loss. Anyone else sees the other player's items on a loss
	/// and nothing on a win. Each item becomes a line with its name and a green plus count, and
	/// when several reports match, the last one sets the label.
	/// </summary>
	void SetLbl(GameVideo gameVideo)
	{
		if (gameVideo is EscortRobPvpGameVideo)
		{
			if (PlayerModel.Instance.GetPlayerId() == gameVideo.createId)
			{
				if (_battleResult == BattleCommand.Command.BATTLE_LOST)
				{
					selfSliverLbl.text = string.Empty;
					otheSliverrLbl.text = string.Empty;
				}
				else if (_battleResult == BattleCommand.Command.BATTLE_WIN)
				{
					foreach (PlayerGameReport _report in _dto.reports)
					{
						if (_report.playerDto.id == PlayerModel.Instance.GetPlayerId())
						{
							otheSliverrLbl.text = string.Empty;
							string temp = string.Empty;
							foreach (ItemDto _item in _report.items)
							{
								temp += AppUtils.toText("{} [2aff00]+ {}[-]\n", _item.item.name, _item.itemCount.ToString());
							}
							selfSliverLbl.text = temp;
						}
					}
				}
			}
			else
			{
				if (_battleResult == BattleCommand.Command.BATTLE_WIN)
				{
					selfSliverLbl.text = string.Empty;
					otheSliverrLbl.text = string.Empty;
				}
				else if (_battleResult == BattleCommand.Command.BATTLE_LOST)
				{
					foreach (PlayerGameReport _report in _dto.reports)
					{
						if (_report.playerDto.id != PlayerModel.Instance.GetPlayerId())
						{
							selfSliverLbl.text = string.Empty;
							string temp = string.Empty;
							foreach (ItemDto _item in _report.items)
							{
								temp += AppUtils.toText("{} [2aff00]+ {}[-]\n", _item.item.name, _item.itemCount.ToString());
							}
							otheSliverrLbl.text = temp;
						}
					}
				}
			}
		}
	}

	void StartCount()
	{
		AudioManager.Instance.StopMusic ();
		// The timer is created only once, so a second setData does not start a second countdown.
		if (timer == null)
		{
			timer = TimerManager.GetTimer("CrossGameReady");
			timer.Setup2Time(1, OnTimer);
			timer.Play();
		}
		countSprite.gameObject.SetActive(false);

		AudioOption option = new AudioOption();
		option.fadeInTime = 0;
		option.fadeOutTime = 0;
		AudioManager.Instance.PlaySound(NotifySoundUrl, option);
	}

	void OnTimer()
	{
		countSprite.gameObject.SetActive(true);
		count--;
		if (count <= 0)
		{
			EnterBattle();
		}
		else
		{
			countSprite.spriteName = count.ToString();
			AudioOption option = new AudioOption();
			option.fadeInTime = 0;
			option.fadeOutTime = 0;
			AudioManager.Instance.PlaySound(NotifySoundUrl, option);
		}

	}
	
	void EnterBattle()
	{
		// Stopping and removing the timer first keeps OnTimer from firing again after the screen
		// closes.
		if (timer != null)
		{
			timer.Stop();
			TimerManager.RemoveTimer(timer);
			timer = null;
		}
		ProxyCrossPvPModuel.CloseGameReady();
		BattleManager.Instance.ForcePlayBattle(curGameVideo);
	}
}
