/*
 * Sends pet lineup changes to the server and, once the server accepts one, rewrites the player's
 * lineup in PlayerModel to match. A lineup string is parsed into temp lists of slot position and
 * pet id. A per-request copy of those lists is restored when the success response arrives, and the
 * model's first and bench lists are rebuilt from PetCageModel dtos and sorted by position. The
 * plain request reports its outcome through the public delegate fields, while the tutorial variant
 * only updates the model or shows an error tip. Every outcome ends by clearing the temp lists.
 */
using UnityEngine;
using System.Collections.Generic;

using cn.gecko.broadcast;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.pet.dto;

public class PetLineupManager {

	public delegate void OnPetLineupUpdateSuccessed();
	public delegate void OnPetLineupUpdateFailed();
	public delegate void OnPetLineupUpdateTimeout();
	public delegate void OnPetLineupUpdateGiveup();

	// static vars -----------------------------
	private static readonly PetLineupManager instance = new PetLineupManager();
	public static PetLineupManager Instance { 
		get { return instance; }
	}

	// delegates -----------------------------
	public OnPetLineupUpdateSuccessed onPetLineupUpdateSuccessed;
	public OnPetLineupUpdateFailed onPetLineupUpdateFailed;
	public OnPetLineupUpdateTimeout onPetLineupUpdateTimeout;
	public OnPetLineupUpdateGiveup onPetLineupUpdateGiveup;

	// temp var for lineupInfo ----------------------------
	private List<PetTempData> tempFirstPetIds = new List<PetTempData> (4);
	private List<PetTempData> tempBenchPetIds = new List<PetTempData> (4);

	// methods
	public bool RequestLineupUpdate(string lineupInfo_, bool lockRequest) {
		// An unchanged lineup sends nothing and returns false. A true result means only that the
		// request was sent, not that it succeeded.
		if (!LineupIsChanged(lineupInfo_)) {
			GameDebuger.Log("No Changed , Ignore!", true);
			return false;
		}
		
		// Each request keeps its own copy of the temp lists, because a second call overwrites the
		// temp lists before the first response applies them.
		SetLineupInfoToList(lineupInfo_);
		List<PetTempData> sentFirst = new List<PetTempData>(tempFirstPetIds);
		List<PetTempData> sentBench = new List<PetTempData>(tempBenchPetIds);

		GeneralRequest request = PetService.lineupUpdate(lineupInfo_);
		// The lock message is empty when lockRequest is false. The success lambda restores this
		// request's snapshot first, so OnLineupUpdateSuccessed applies exactly what was sent here.
		ServiceRequestAction.requestServer(
			request, 
			lockRequest ? "request ... " : string.Empty,
			(GeneralResponse e) => { RestoreTempData(sentFirst, sentBench); OnLineupUpdateSuccessed(e); },
			OnLineupUpdateFailed,
			OnLineupUpdateTimeout,
			OnLineupUpdateGiveup
		);

		return true;
	}	

	// use for tutorial
	public bool RequestLineupUpdateWithoutCallback(string lineupInfo_, bool lockRequest_) {
		if (!LineupIsChanged(lineupInfo_)) {
			GameDebuger.Log("No Changed , Ignore!", true);
			return false;
		}
		
		SetLineupInfoToList(lineupInfo_);
		List<PetTempData> sentFirst = new List<PetTempData>(tempFirstPetIds);
		List<PetTempData> sentBench = new List<PetTempData>(tempBenchPetIds);

		GeneralRequest request = PetService.lineupUpdate(lineupInfo_);
		// Timeout and give-up share one handler that only clears the temp lists, and this variant
		// never invokes the delegate fields.
		ServiceRequestAction.requestServer(
			request, 
			lockRequest_ ? "request ... " : string.Empty,
			(GeneralResponse e) => { RestoreTempData(sentFirst, sentBench); OnLineupUpdateSuccessedWithoutCallback(e); },
			OnLineupUpdateFailedWithoutCallback,
			OnLineupUpdateErrorWithoutCallback,
			OnLineupUpdateErrorWithoutCallback
		);

		return true;
	}	


	// sync pet position ---------------------------------
	private void SetLineupInfoToList(string lineupInfo_) {
		// The expected format is "first,bench", where each side is a colon-separated list of pet
		// ids by slot, the same shape LineupIsChanged builds. For example, "p1::p2,p3::" yields
		// first (0,p1),(2,p2) and bench (0,p3). Empty slots are skipped but still advance the
		// index, so each entry keeps its slot number.
		tempFirstPetIds.Clear ();
		tempBenchPetIds.Clear ();

		// analysis lineupInfo
		string[] splitByComma = lineupInfo_.Split(',');
		
		string[] first_tempArray = splitByComma[0].Split(':');
		string[] bench_tempArray = splitByComma[1].Split(':');
		
		
		for(int i = 0,imax = first_tempArray.Length; i < imax; i++) {
			if(!string.IsNullOrEmpty(first_tempArray[i])) {
				tempFirstPetIds.Add(new PetTempData(i, first_tempArray[i]));
			}
		}
		
		for(int i = 0,imax = bench_tempArray.Length; i < imax; i++) {
			if(!string.IsNullOrEmpty(bench_tempArray[i])) {
				tempBenchPetIds.Add(new PetTempData(i, bench_tempArray[i]));
			}
		}
	}

	/// <summary>
	/// Rebuilds the current model lineup in the same string form, with three slots per side indexed
	/// by each dto's position, and compares it with the new string. For example, first pets 7 at
	/// position 0 and 9 at position 2 with an empty bench give "7::9,::".
	/// </summary>
	private bool LineupIsChanged(string newLineup_) {
		List<LineupPetDto> originFirst = PlayerModel.Instance.getLineupDto().first;
		string[] firstArray = new string[]{ string.Empty, string.Empty, string.Empty};
		for(int i = 0, imax = originFirst.Count; i < imax; i++) {
			firstArray[originFirst[i].position] = originFirst[i].petDto.id;
		}
		
		List<LineupPetDto> originBench = PlayerModel.Instance.getLineupDto().bench;
		string[] benchArray = new string[]{ string.Empty, string.Empty, string.Empty};
		for(int i = 0, imax = originBench.Count; i < imax; i++) {
			benchArray[originBench[i].position] = originBench[i].petDto.id;
		}
		
		string lineupStr = string.Join (",", new string[]{ string.Join(":", firstArray) , string.Join(":", benchArray) });
		GameDebuger.Log ("lineup = " + lineupStr, true);

		return lineupStr != newLineup_;
	}

	// sync pet position --------------------------------
	private void OnLineupUpdateSuccessedWithoutCallback(GeneralResponse e) {
		// modify player lineup
		List<LineupPetDto> Lineup_first = PlayerModel.Instance.getLineupDto ().first;
		// The model list is cleared and refilled from the temp lists, which RestoreTempData has
		// just set to this request's snapshot. Each entry's aiId comes from the pet dto looked up
		// by id.
		Lineup_first.Clear ();
		for(int i = 0, imax = tempFirstPetIds.Count; i < imax; i++) {
			LineupPetDto tempLineup = new LineupPetDto ();
			tempLineup.position = tempFirstPetIds [i].position;
			tempLineup.petDto = PetCageModel.Instance.GetPetDto (tempFirstPetIds [i].petId);
			tempLineup.aiId = tempLineup.petDto.aiId;
			Lineup_first.Add (tempLineup);
		}
		// Both sides are sorted by ascending position before the temp lists are cleared.
		PetLineupManager.SortPetLineup (Lineup_first);

		List<LineupPetDto> Lineup_bench = PlayerModel.Instance.getLineupDto().bench;
		Lineup_bench.Clear ();
		for(int i = 0, imax = tempBenchPetIds.Count; i < imax; i++) {
			LineupPetDto tempLineup = new LineupPetDto ();
			tempLineup.position = tempBenchPetIds [i].position;
			tempLineup.petDto = PetCageModel.Instance.GetPetDto (tempBenchPetIds[i].petId);
			tempLineup.aiId = tempLineup.petDto.aiId;
			Lineup_bench.Add (tempLineup);
		}
		PetLineupManager.SortPetLineup (Lineup_bench);

		// clear temp
		ClearTempData ();
	}

	// use for normal ui action
	private void OnLineupUpdateSuccessed(GeneralResponse e) {
		OnLineupUpdateSuccessedWithoutCallback (e);

		// invoke callback
		if (onPetLineupUpdateSuccessed != null)
			onPetLineupUpdateSuccessed ();
	}

	private void OnLineupUpdateFailedWithoutCallback(ErrorResponse e) {
		// The server's error message is shown as a red tip.
		TipManager.AddRedTip(e.message);
		ClearTempData ();
	}

	private void OnLineupUpdateFailed(ErrorResponse e) {
		OnLineupUpdateFailedWithoutCallback (e);

		if (onPetLineupUpdateFailed != null)
			onPetLineupUpdateFailed ();
	}

	private void OnLineupUpdateErrorWithoutCallback(){
		ClearTempData ();
	}

	private void OnLineupUpdateTimeout() {
		OnLineupUpdateErrorWithoutCallback ();

		if (onPetLineupUpdateTimeout != null)
			onPetLineupUpdateTimeout ();
	}

	private void OnLineupUpdateGiveup() {
		OnLineupUpdateErrorWithoutCallback ();
		
		if (onPetLineupUpdateGiveup != null)
			onPetLineupUpdateGiveup ();
	}

	// restore the temp lists captured when a request was sent
	private void RestoreTempData(List<PetTempData> first_, List<PetTempData> bench_) {
		// Fresh copies are assigned here, so the later ClearTempData empties these copies and not
		// the snapshot the callback captured.
		tempFirstPetIds = new List<PetTempData>(first_);
		tempBenchPetIds = new List<PetTempData>(bench_);
	}

	// clear temp data
	private void ClearTempData(){
		tempFirstPetIds.Clear ();
		tempBenchPetIds.Clear ();
	}

	// static
	public static void SortPetLineup(List<LineupPetDto> list_) {
		if (list_ == null)
			return;

		list_.Sort (SortLineup);
	}

	private static int SortLineup(LineupPetDto a, LineupPetDto b) {
		// The result is negative when a has the lower position, so Sort orders entries by
		// ascending position.
		return a.position - b.position;
	}

	// nested type
	private struct PetTempData {	
		/// <summary>
		/// Holds a slot index and a pet id parsed from a lineup string.
		/// </summary>
		public PetTempData(int position_, string petId_) {
			position = position_;
			petId = petId_;
		}
		
		public string petId { get ; private set ; }
		
		public int position { get; private set; }
	}
}
