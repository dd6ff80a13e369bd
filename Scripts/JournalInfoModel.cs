/*
 * Caches the journal data for the whole process: it is fetched from the server on the first
 * GetData and cleared by Destroy.
 */
using System;
using cn.gecko.broadcast;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.journal.dto;

/// <summary>
/// 山河志
/// </summary>
public class JournalInfoModel {
	private static readonly JournalInfoModel instance = new JournalInfoModel();

	private JournalDto _journalDto;

	public static JournalInfoModel Instance {
		get { return instance; }
	}

	/// <summary>
	/// The callback runs after the server responds, or at once if the data is cached. A response
	/// that is not a JournalDto leaves the cache null, so the next call requests again.
	/// </summary>
	public void GetData(Action callback) {
		if (_journalDto == null) {
			ServiceRequestAction.requestServer(JournalService.getJournals(), I18nMessagesManager.gettext("请求山河志数据"),
				(GeneralResponse e) => { _journalDto = e as JournalDto; callback(); }, null, null, null, null, null);
		} else {
			callback();
		}
	}


	/// <summary>
	/// 获取所有配置信息(玩过的)
	/// </summary>
	/// <returns></returns>
	public JournalDto GetJournalInfo() {
		return _journalDto;
	}

	/// <summary>
	/// 新添加一个剧情/Boss战 主要用于新服务器返还信息
	/// </summary>
	/// <param name="journalId"></param>
	public void AddJournal(int journalId) {
		// Before the data is loaded this does nothing, and isJournalOpen returns false.
		if (_journalDto != null) {
			_journalDto.journals.Add(journalId);
		}
	}

	public bool isJournalOpen(int journalId) {

		if (_journalDto != null) {
			return _journalDto.journals.Contains(journalId);
		}

		return false;
	}

	/// <summary>
	/// Clearing the cache makes the next GetData request the data from the server again.
	/// </summary>
	public void Destroy() {
		_journalDto = null;

		JournalPrefabController.ResetType();
	}
}
