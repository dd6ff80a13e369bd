/*
 * Collects the red-dot states of the lobby feature models and loads their data one model at a
 * time. SetUIInfo fills a fixed list of seven model singletons and starts the first one. Each
 * model calls CallBackServiceFinish when it is done, and that starts the next model until the list
 * ends. The models' showTipMark setters call the Set*State methods here, which store a flag and
 * recompute the grouped marks. The groups are daily (copy or active), dongfu (pet draw, challenge,
 * cross lobby, tower or lingxi) and menu (dongfu or pet skill). Each grouped result goes to its
 * optional delegate.
 */
using System.Collections.Generic;
using com.obrevel.xy.modules.copy.data;

public class BaseUIInfoManager
{
	public CallDailyTipMarkState _callDailyTipMarkState;
	
	public CallBackMenuTipMarkState _callBackMenuTipMarkState;
		
	public CallDongfuTipMarkState _callDongfuTipMarkState;
		
	public delegate void CallDailyTipMarkState (bool b);		
	
	public delegate void CallDongfuTipMarkState (bool b);	
	
	public delegate void CallBackMenuTipMarkState (bool b);	
		
	private bool _dailyCopyState = false;
	private bool _dailyActiveState = false;
		
	private bool _petDrawState = false;
	private bool _challengeState = false;
	private bool _lingxiState = false;
	private bool _towerState = false;
	private bool _crossLobbyState = false;
	
	private bool _petState = false;
		
	private List<BaseUIInfo> _baseUIInfoList;

	private int listIndex;

	#region>> 单列
	
	private static readonly BaseUIInfoManager instance = new BaseUIInfoManager ();

	public static BaseUIInfoManager Instance {
		get {
			return instance;
		}
	}
	
	public BaseUIInfoManager ()
	{
		_baseUIInfoList = new List<BaseUIInfo> ();
	}
	
	#endregion<<	
	
	/// <summary>
	/// The list is cleared and the index reset first, so calling this again restarts the chain from
	/// the first model.
	/// </summary>
	public void SetUIInfo ()
	{
		_baseUIInfoList.Clear ();
		listIndex = 0;
		
		_baseUIInfoList.Add (DailyCopyUIInfoModel.Instance);
		_baseUIInfoList.Add (ActiveEventUIInfoModel.Instance);
				
		_baseUIInfoList.Add (PetDrawExUIInfoModel.Instance);
		_baseUIInfoList.Add (ChallengeUIInfoModel.Instance);
		_baseUIInfoList.Add (TowerUIInfoModel.Instance);
		_baseUIInfoList.Add (CrossLobbyUIInfoModel.Instance);
		
		_baseUIInfoList.Add (PetLineupSkillUIInfoModel.Instance);
		
		// Only the first model is started here; the rest follow one by one through
		// CallBackServiceFinish. A model that never calls back therefore stops the chain at that
		// point.
		_baseUIInfoList[listIndex].GetDataByService (CallBackServiceFinish);
	}	
	
	private void CallBackServiceFinish ()
	{
		// Stops at the last index: with seven models, the call that arrives after index 6 does
		// nothing.
		if (listIndex < _baseUIInfoList.Count - 1) {
			listIndex++;
			_baseUIInfoList [listIndex].GetDataByService (CallBackServiceFinish);	
		}
	}
	
	public void ClearBaseUIInfoList ()
	{
		// ClearData is called on each model, but the list itself is kept.
		if (_baseUIInfoList.Count == 0) {
			return;	
		}
		
		for (int i = 0; i < _baseUIInfoList.Count; i++) {
			_baseUIInfoList [i].ClearData ();	
		}
	}
		
	public bool JugdeDailyMark ()
	{
		bool b = false;
		if (_dailyCopyState || _dailyActiveState) {
			b = true;
		} else {
			b = false;
		}
		
		if (_callDailyTipMarkState != null) {
			_callDailyTipMarkState (b);
		}
		
		return b;		
	}
	
	public bool JudgeDongfuTipMark ()
	{
		bool b = false;
		if (_petDrawState || _challengeState
			|| _crossLobbyState || _towerState || _lingxiState
			) {
			b = true;
		} else {
			b = false;
		}
				
		if (_callDongfuTipMarkState != null) {
			_callDongfuTipMarkState (b);
		}
		
		return b;		
	}
	
	public bool JudgeMenuTipMark ()
	{
		bool b = false;
		// Calling JudgeDongfuTipMark here fires the dongfu delegate once more. A setter that calls
		// both methods therefore notifies the dongfu listener twice.
		if (JudgeDongfuTipMark () || _petState) {
			b = true;
		} else {
			b = false;
		}
				
		if (_callBackMenuTipMarkState != null) {
			_callBackMenuTipMarkState (b);
		}
		
		return b;		
	}
	
	public void SetDailyCopyState (bool b)
	{
		_dailyCopyState = b;
		JugdeDailyMark ();			
	}
	
	public void SetDailyActiveState (bool b)
	{
		_dailyActiveState = b;
		JugdeDailyMark ();			
	}
	
	public void SetPetDrawState (bool b)
	{
		_petDrawState = b;
		JudgeDongfuTipMark ();
		JudgeMenuTipMark ();
	}
	
	public void SetChallengeState (bool b)
	{
		_challengeState = b;
		JudgeDongfuTipMark ();	
		JudgeMenuTipMark ();
	}
	
	public void SetLingxiState (bool b)
	{
		_lingxiState = b;
		JudgeDongfuTipMark ();
		JudgeMenuTipMark ();				
	}
	
	public void SetTowerState (bool b)
	{
		_towerState = b;
		JudgeDongfuTipMark ();
		JudgeMenuTipMark ();
	}

	public void SetCrossLobbyState (bool b)
	{
		_crossLobbyState = b;
		JudgeDongfuTipMark ();
		JudgeMenuTipMark ();
	}
	
	/// <summary>
	/// Pet skill only feeds the menu mark, so only that mark is recomputed.
	/// </summary>
	public void SetPetSkillState (bool b)
	{
		_petState = b;
		
		JudgeMenuTipMark ();
	}	
	
	public bool GetLingxiState ()
	{
		return _lingxiState;		
	}
	
	/// <summary>
	/// 判断玩家升级是开启某个功能
	/// </summary>
	public void JudgeFuctionOpenWhenPlayerUpGrade (int tempGrade)
	{		
		// For each feature whose opening grade the new grade has reached, the permission check is
		// called with false. If the check returns false, that model's red dot is set. For example,
		// at grade 30, with challenge opening at 30 and challenge(false) returning false,
		// ChallengeUIInfoModel's mark is set. Lingxi is set through LingxiBeidouManager, not
		// through a listed model.
		int grade = tempGrade;		
		
		int challengeOpenGrade = FunctionPermissionConst.GetChallengeFunctionOpenGrade ();
		int crossOpenGrade = FunctionPermissionConst.GetCrossLobbyFunctionOpenGrade ();
		int lingxiOpenGrade = FunctionPermissionConst.GetLingxiBeidouFunctionOpenGrade ();
		int petDrawOpenGrade = FunctionPermissionConst.GetPetDrawExFunctionOpenGrade ();
		int towerOpenGrade = FunctionPermissionConst.GetTowerFunctionOpenGrade ();
		int activeOpenGrade = FunctionPermissionConst.GetActiveFuctionOpenGrade ();		    		
		int dailyInstanceOpenGrade = FunctionPermissionConst.GetCopyFuctionOpenGrade ();
		
		if (grade >= challengeOpenGrade) {
			if (!FunctionPermissionConst.challenge (false)) {
				ChallengeUIInfoModel.Instance.showTipMark = true;
			}
		}					
		if (grade >= crossOpenGrade) {
			if (! FunctionPermissionConst.crossPvp (false)) {
				CrossLobbyUIInfoModel.Instance.showTipMark = true;
			}
		}
		if (grade >= lingxiOpenGrade) {
			if (! FunctionPermissionConst.lingXiBeiDou (false)) {
				LingxiBeidouManager.Instance.showTipMark = true;
			}
		}
		if (grade >= petDrawOpenGrade) {
			if (!FunctionPermissionConst.godAltar (false)) {
				PetDrawExUIInfoModel.Instance.showTipMark = true;
			}
		}
	
		if (grade >= towerOpenGrade) {
			if (! FunctionPermissionConst.tower (false)) {
				TowerUIInfoModel.Instance.showTipMark = true;
			}
		}
						
		if (grade >= activeOpenGrade) {
			if (!FunctionPermissionConst.dailyActive (false)) {
				// 设置活动按钮状态
				ActiveEventUIInfoModel.Instance.showTipMark = true;
			}
		}
				
		if (grade >= dailyInstanceOpenGrade) {
			if (!FunctionPermissionConst.dailyInstance (false)) {					
				DailyCopyUIInfoModel.Instance.showTipMark = true;
			}			
		}
	}
}
