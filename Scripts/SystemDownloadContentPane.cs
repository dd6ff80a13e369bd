/*
 * Builds and runs a download panel for game resource packs. On start it waits for any running
 * resource check, then turns each configured Section into a row: three whole-type packs (models,
 * effects, audio), per-section packs, and one all-resources pack that drives the separate total
 * button and reward widgets. A row's control callback starts or stops a download, and only one may
 * run at a time, tracked by _curDownloadItemInfo. AssetbundleManager reports progress and finish
 * back here. After a download ends, a fresh check and UpdateAllProcess refresh every row and the
 * total figures. Reward claims go to the server and are remembered locally under
 * "DownloadReward:<id>".
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class SystemDownloadContentPane : MonoBehaviour {
		/// <summary>
		/// Resource path of the row prefab that Awake spawns once and AddItem clones for every row.
		/// </summary>
		private const string itemNAME = "Prefabs/Module/DownloadPanel/downloadItem";
		/// <summary>
		/// Section ids with fixed meaning: 10001 to 10003 select an asset type, 10000 the
		/// all-resources pack, and any other id is handled as an ordinary section.
		/// </summary>
		private const int _totalModelAssetID=10001;
		private const int _totalEffectAssetID=10002;
		private const int _totalAudioAssetID=10003;
		private const int _totalAssetsID=10000;
		private GameObject itemPrefab;
		/// <summary>
		/// Rows keyed by resID; AddItem uses Dictionary.Add, so a second section with the same id
		/// throws.
		/// </summary>
		private Dictionary<int,downloadItem> _downloadItemDic;
		public UIButton _totalButton;
		public UILabel _allResPrecessLabel;
		public UILabel _allResSize;	

		public DownloadItemCell itemCell;
		public GameObject _allResRewardBtn;	
		public GameObject _allResRewardTips;	

		public GameObject _sectionItemAnchor;
		/// <summary>
		/// Set only after AssetbundleManager has been handed a non-empty list; OnClose reads it to
		/// decide whether it must stop a download before closing.
		/// </summary>
		private bool isDownloading;
		/// <summary>
		/// Set by OnClose while a download runs, so that _EndDownloadAssets closes the panel once
		/// cleanup is done.
		/// </summary>
		private bool isClosing;
		private DownloadItemInfo _totalResDownLoadInfo;
		/// <summary>
		/// The one item whose download is running, or null; ProcessControlMessage refuses a second
		/// start while it is set.
		/// </summary>
		private DownloadItemInfo _curDownloadItemInfo;
		/// <summary>
		/// Progress the current item had when it started, used as the floor when mapping manager
		/// percentages in _AssetsDownLoadProcess.
		/// </summary>
		private float _curPrecent;
		/// <summary>
		/// Makes Lock and UnLock idempotent, so nested calls show the loading tip once and stop it
		/// once.
		/// </summary>
		private bool _isLock;	

		void Awake(){
				itemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab(itemNAME) as GameObject;
				if(null == itemPrefab){
						Debug.LogError("downloadItem prefab is null");
				}
				_downloadItemDic = new Dictionary<int, downloadItem>();

				isDownloading = false;
				isClosing = false;

		}
		// Use this for initialization
		void Start () {
				StartCoroutine(_InitAllMsg());
		}

		/// <summary>
		/// Rows are built only after MapAreasDataController finishes checking, polling once a frame
		/// under the loading lock, because the unfinished counts come from that check.
		/// </summary>
		IEnumerator _InitAllMsg(){
				if(MapAreasDataController.Instance.isChecking){
						Lock();
						while(MapAreasDataController.Instance.isChecking){
								yield return null;
						}
						UnLock();
				}

				List<com.obrevel.xy.modules.player.data.Section> sectionList = DataCache.getArrayByCls<com.obrevel.xy.modules.player.data.Section>();
				if(null != sectionList){
						for(int i =0; i< sectionList.Count; i++){
								if(sectionList[i].id == _totalModelAssetID){
										_InitSpecialAssets(_totalModelAssetID,I18nMessagesManager.gettext("妖灵完整资源"),sectionList[i],ASSIGN_ASSET_TYPE.TYPE_MODEL);	
								}else if(sectionList[i].id == _totalEffectAssetID){
										_InitSpecialAssets(_totalEffectAssetID,I18nMessagesManager.gettext("特效完整资源"),sectionList[i],ASSIGN_ASSET_TYPE.TYPE_EFFECT);	
								}else if(sectionList[i].id == _totalAudioAssetID){
										_InitSpecialAssets(_totalAudioAssetID,I18nMessagesManager.gettext("音乐完整资源"),sectionList[i],ASSIGN_ASSET_TYPE.TYPE_AUDIO);
								}else if(sectionList[i].id == _totalAssetsID){
										// The all-resources section gets no row; it fills
										// _totalResDownLoadInfo and the total button widgets
										// instead.
										_InitTotalAssts(sectionList[i]);	
								}else{
										_InitSection(sectionList[i]);
								}
						}
				}
				// Asks the UIGrid to lay out the new children on its next update.
				UpateGrid();
		}	

		/// <summary>
		/// Recomputes progress and remaining size for every row and for the total. Each key is
		/// dispatched to the same query pair _InitAllMsg used to build it; the ref outputs are
		/// declared once outside the loop.
		/// </summary>
		private void UpdateAllProcess(){
				uint totalSize = 0;
				int unFinishNumber = 0;
				int totalNumber = 0;
				foreach(KeyValuePair<int,downloadItem> item in _downloadItemDic){
						if(item.Key == _totalModelAssetID){
								MapAreasDataController.Instance.UnFinishAssignAssetsNumber(ASSIGN_ASSET_TYPE.TYPE_MODEL,ref unFinishNumber, ref totalSize);	
								totalNumber = MapAreasDataController.Instance.TotalAssignAssetsNumber(ASSIGN_ASSET_TYPE.TYPE_MODEL);	
						}else if(item.Key == _totalEffectAssetID){
								MapAreasDataController.Instance.UnFinishAssignAssetsNumber(ASSIGN_ASSET_TYPE.TYPE_EFFECT,ref unFinishNumber, ref totalSize);	
								totalNumber = MapAreasDataController.Instance.TotalAssignAssetsNumber(ASSIGN_ASSET_TYPE.TYPE_EFFECT);
						}else if(item.Key == _totalAudioAssetID){
								MapAreasDataController.Instance.UnFinishAssignAssetsNumber(ASSIGN_ASSET_TYPE.TYPE_AUDIO,ref unFinishNumber, ref totalSize);	
								totalNumber = MapAreasDataController.Instance.TotalAssignAssetsNumber(ASSIGN_ASSET_TYPE.TYPE_AUDIO);
						}else if(item.Key == _totalAssetsID){
								MapAreasDataController.Instance.TotalMissingResourceNumber(ref unFinishNumber, ref totalSize);													
								totalNumber = MapAreasDataController.Instance.TotalGameResourcesNumber();
						}else{
								MapAreasDataController.Instance.GetUnFinishAssetsNunmberFromSection(item.Key, ref unFinishNumber, ref totalSize);													
								totalNumber = MapAreasDataController.Instance.GetTotalAssetsNunmberFromSection(item.Key);
						}

						item.Value.UpdatePrecess(Precess(unFinishNumber,totalNumber));
						// Sizes from the controller are divided by 1024 before display; the labels
						// append "M", so 2560 becomes 2.50M.
						item.Value.UpdataSize(((float)totalSize)/1024);
				}
				MapAreasDataController.Instance.TotalMissingResourceNumber(ref unFinishNumber, ref totalSize);
				totalNumber = MapAreasDataController.Instance.TotalGameResourcesNumber();
				_totalResDownLoadInfo.precent =Precess(unFinishNumber,totalNumber);
				_totalResDownLoadInfo.size = ((float)totalSize)/1024;
				// Zero unfinished assets marks the total as done, which swaps the total button for
				// the reward button in ChangAllDownloadState.
				if(unFinishNumber == 0){
						_totalResDownLoadInfo.state =DownLoadState.TYPE_OK;
				}else{
						_totalResDownLoadInfo.state =DownLoadState.TYPE_START;
				}
				ChangAllDownloadState(_totalResDownLoadInfo.state);
				if(null != _allResSize){
						_allResSize.text = string.Format("{0}M",_totalResDownLoadInfo.size.ToString("0.00"));
				}
				if(null!= _allResPrecessLabel){
						_allResPrecessLabel.text = string.Format("{0}%",(_totalResDownLoadInfo.precent*100).ToString("0.0"));
				}

		}

		/// <summary>
		/// Fraction already finished: with 3 unfinished out of 10 the result is (10 - 3) / 10 =
		/// 0.7.
		/// </summary>
		private float Precess(int number,int totalNumber){
				return ((float)(totalNumber - number))/totalNumber;	
		}

		/// <summary>
		/// Builds the DownloadItemInfo for one row and clones a row for it. A pack with nothing
		/// unfinished is set to exactly 1 and TYPE_OK without calling Precess.
		/// </summary>
		private void _InitItem(GameObject parent,int resId,uint size,string resInfo,int unFinishNumber,int totalNumber,com.obrevel.xy.modules.player.data.Section section){
				DownloadItemInfo info = new DownloadItemInfo();	
				info.resID = resId;
				info.resInfo = resInfo;
				info.size = ((float)size)/1024;
				info.section = section;
				// The locally saved value 1 under this key means the reward for this resID was
				// already claimed; a missing key means not claimed.
				string key =string.Format("DownloadReward:{0}",info.resID);
				if(AppUtils.HasKey(key))
						info.isGetReward = AppUtils.LoadLocalInt(key) == 1 ? true : false;
				else
						info.isGetReward = false;
				if(unFinishNumber == 0){
						info.precent = 1;
						info.state = DownLoadState.TYPE_OK;
				
				}else{
						info.precent = Precess(unFinishNumber,totalNumber);
						info.state = DownLoadState.TYPE_START;
				}
				AddItem(parent,info);
		}

		private void _InitSpecialAssets(int id,string tips,com.obrevel.xy.modules.player.data.Section section,ASSIGN_ASSET_TYPE type){
				uint totalSize = 0;
				int untotalNumber = 0;
				int totalNumber = 0;
				MapAreasDataController.Instance.UnFinishAssignAssetsNumber(type,ref untotalNumber,ref totalSize);
				totalNumber  = MapAreasDataController.Instance.TotalAssignAssetsNumber(type);

				_InitItem(_sectionItemAnchor,id,totalSize,tips,untotalNumber,totalNumber,section);
		}

		/// <summary>
		/// Fills the total pack info and its widgets rather than a row. The state starts at TYPE_OK
		/// or TYPE_START, so the total button shows either the reward button or its start label.
		/// </summary>
		private void _InitTotalAssts(com.obrevel.xy.modules.player.data.Section section){
				_totalResDownLoadInfo = new DownloadItemInfo();	
				uint totalSize = 0;
				int untotalNumber = 0;
				int totalNumber = 0;
				MapAreasDataController.Instance.TotalMissingResourceNumber(ref untotalNumber,ref totalSize);
				totalNumber  = MapAreasDataController.Instance.TotalGameResourcesNumber();

				_totalResDownLoadInfo.resID = _totalAssetsID;
				_totalResDownLoadInfo.size = ((float)totalSize)/1024;
				_totalResDownLoadInfo.precent = Precess(untotalNumber,totalNumber);
				_totalResDownLoadInfo.section = section;
				string key = string.Format("DownloadReward:{0}",_totalResDownLoadInfo.resID);
				if(AppUtils.HasKey(key))
						_totalResDownLoadInfo.isGetReward = AppUtils.LoadLocalInt(key) == 1 ? true : false;
				else
						_totalResDownLoadInfo.isGetReward = false;

				if(untotalNumber == 0){
						_totalResDownLoadInfo.state = DownLoadState.TYPE_OK;
				}else{
						_totalResDownLoadInfo.state = DownLoadState.TYPE_START;
				}
				ChangAllDownloadState(_totalResDownLoadInfo.state);
				if(null != _allResSize){
						_allResSize.text = string.Format("{0}M",_totalResDownLoadInfo.size.ToString("0.00"));
				}
				if(null!= _allResPrecessLabel){
						_allResPrecessLabel.text = string.Format("{0}%",(_totalResDownLoadInfo.precent*100).ToString("0.0"));
				}

				// The reward preview shows the first entry of the section's item config.
				itemCell.setData(section.itemConfig.itemId[0], section.itemConfig.itemCount[0]);
		}

		private void _InitSection(com.obrevel.xy.modules.player.data.Section section){
				uint totalSize = 0;
				int untotalNumber = 0;
				int totalNumber = 0;
				MapAreasDataController.Instance.GetUnFinishAssetsNunmberFromSection(section.id, ref untotalNumber,ref totalSize);
				totalNumber  = MapAreasDataController.Instance.GetTotalAssetsNunmberFromSection(section.id);

				_InitItem(_sectionItemAnchor,section.id,totalSize,section.name,untotalNumber,totalNumber,section);

		}

		/// <summary>
		/// Each row gets ProcessRewardMessage and ProcessControlMessage as callbacks, so row clicks
		/// return here with the row's own DownloadItemInfo.
		/// </summary>
		private void AddItem(GameObject parent,DownloadItemInfo info){
				GameObject item = Utility.AddChild(parent,itemPrefab,0f,0f,0f);	
				downloadItem download_item = item.GetComponent<downloadItem>();	
				download_item.InitItem(info,new downloadItem.CallBack(ProcessRewardMessage),new downloadItem.CallBack(ProcessControlMessage));
				_downloadItemDic.Add(info.resID,download_item);
		}

		private void UpateGrid(){
				if(null != _sectionItemAnchor){
						_sectionItemAnchor.GetComponent<UIGrid>().repositionNow = true;
				}
		}

		/// <summary>
		/// Refuses a claim unless the pack is finished and not yet claimed, each case giving a tip.
		/// On server success the claim is saved locally so later panels read it back in _InitItem,
		/// and the matching widgets are refreshed.
		/// </summary>
		private void ProcessRewardMessage(DownloadItemInfo info){
				if(null == info){
						return ;
				}

				if(info.state != DownLoadState.TYPE_OK){
						TipManager.AddGreenTip(string.Format(I18nMessagesManager.gettext("还没有满足当前奖励的条件")));
						return ;
				}
				if(info.state == DownLoadState.TYPE_OK && info.isGetReward){
						TipManager.AddGreenTip(string.Format(I18nMessagesManager.gettext("当前奖励已经领取")));
						return ;
				}

				ServiceRequestAction.requestServer(com.obrevel.xy.services.SectionService.reward(info.resID), "", (e) => {
								info.isGetReward = true;
								string key =string.Format("DownloadReward:{0}",info.resID);
								AppUtils.SaveLocalInt(key,1);
								// The total pack has no entry in _downloadItemDic, so its refresh
								// goes through ChangAllDownloadState instead of a row.
								if(info.resID == _totalAssetsID){
										ChangAllDownloadState(_totalResDownLoadInfo.state);	
								}else{
										_downloadItemDic[info.resID].UpdateInfo();
								}
								return;
						}, null);
		}

		/// <summary>
		/// Acts on the state the info already holds when the callback arrives: TYPE_STOP starts a
		/// download and TYPE_START stops the running one. OnAllDownloadClick shows this for the
		/// total pack, flipping START to STOP before calling here. Any other state is ignored.
		/// </summary>
		private void ProcessControlMessage(DownloadItemInfo info){
				if(info.state == DownLoadState.TYPE_STOP){
						if(null != _curDownloadItemInfo){
								GameDebuger.Log("SystemDownloadContentPane < Some Res Item is DOWNLOADING >",true);
								return;
						}
						_curDownloadItemInfo = info;
						// Saved so progress reported by the manager, which counts from 0 to 100
						// over only the remaining assets, is added on top of what was already
						// done.
						_curPrecent = info.precent;
						StartCoroutine(BeginDownloadAssets(_curDownloadItemInfo.resID));	
				}else if(info.state ==DownLoadState.TYPE_START){
						// A stop request from a different row than the one downloading is ignored.
						if(null != _curDownloadItemInfo && _curDownloadItemInfo !=info){
								GameDebuger.Log("SystemDownloadContentPane < Call back Defference DownloadItem>",true);
								return ;
						}
						EndDownloadAssets(_curDownloadItemInfo.resID);
				}else{
						return;
				}
		}

		/// <summary>
		/// The downloading row always stays active while all others follow enable. The total button
		/// is toggled only when a single pack is downloading; while the total pack itself runs,
		/// ChangAllDownloadState keeps it usable as the cancel button.
		/// </summary>
		private void DownItemEnable(int resId,bool enable){
				foreach(KeyValuePair<int,downloadItem> item in _downloadItemDic){
						if(item.Key == resId){
								item.Value.SetStateActive(true);
						}else{
								item.Value.SetStateActive(enable);
						}
				}

				if(resId != _totalAssetsID){
						_totalButton.UpdateColor(enable,true);
						_totalButton.GetComponent<BoxCollider>().enabled = enable;
				}
		}

		/// <summary>
		/// Disables the other rows and holds the loading lock for two seconds before collecting the
		/// unfinished assets for this id, dispatched the same way as in _InitAllMsg.
		/// </summary>
		private IEnumerator BeginDownloadAssets(int downloadId){
				DownItemEnable(downloadId,false);
				Lock();
				yield return new WaitForSeconds(2);
				UnLock();
				
				List<GameRefIdCom> downLoadAssetsList = null;
				if(downloadId == _totalModelAssetID){
						downLoadAssetsList= MapAreasDataController.Instance.GetUnFinishAssignAssets(ASSIGN_ASSET_TYPE.TYPE_MODEL);
				}else if(downloadId == _totalEffectAssetID){
						downLoadAssetsList= MapAreasDataController.Instance.GetUnFinishAssignAssets(ASSIGN_ASSET_TYPE.TYPE_EFFECT);
				}else if(downloadId == _totalAudioAssetID){
						downLoadAssetsList= MapAreasDataController.Instance.GetUnFinishAssignAssets(ASSIGN_ASSET_TYPE.TYPE_AUDIO);
				}else if(downloadId == _totalAssetsID){
						downLoadAssetsList= MapAreasDataController.Instance.TotalMissingResource();
				}else{
						downLoadAssetsList =MapAreasDataController.Instance.GetUnFinishAssetsRefIdFromSection(downloadId);
				}

				// With nothing to download, isDownloading stays false and the cleanup used after
				// a finished download runs at once, releasing _curDownloadItemInfo.
				if(null != downLoadAssetsList && downLoadAssetsList.Count >0){
						// The manager takes plain refId strings, so the GameRefIdCom list is
						// mapped in order.
						List<string> refIdlist = ChangRefIdComToString(downLoadAssetsList);
						AssetbundleManager.Instance.DownLoadAssets(refIdlist,new System.Action<int>(_AssetsDownLoadProcess),new AssetbundeMsgSyn.DataLoadFinish(_AssetDownLoadFinish));
						isDownloading = true;
				}else{
						yield return StartCoroutine(_EndDownloadAssets(downloadId));
				}


		}

		private List<string> ChangRefIdComToString(List<GameRefIdCom> list){
				List<string> ret = new List<string>();
				for(int i = 0; i< list.Count; i++){
						ret.Add(list[i].refId);
				}	
				return ret;
		}

		/// <summary>
		/// Only asks the manager to stop. The lock taken here is not released in this method; the
		/// UnLock in _EndDownloadAssets is the one reached through _AssetDownLoadFinish.
		/// </summary>
		private void EndDownloadAssets(int downloadId){
				Lock();
				AssetbundleManager.Instance.StopDownLoadAssets();	
		}

		/// <summary>
		/// Cleanup after a download: rerun the controller check so counts reflect the new files,
		/// wait for it and two more seconds, then unlock, re-enable rows, refresh all progress and
		/// free the slot.
		/// </summary>
		private IEnumerator _EndDownloadAssets(int downloadId){
				Lock();
				MapAreasDataController.Instance.Check(false,null);
				while(MapAreasDataController.Instance.isChecking){
						yield return new WaitForEndOfFrame();
				}
				yield return new WaitForSeconds(2);
				UnLock();
				DownItemEnable(downloadId,true);
				UpdateAllProcess();
				_curDownloadItemInfo = null;
				AssetbundleManager.Instance.Clear();
				// Cleared before OnClose runs, so the deferred close takes the plain close path
				// instead of requesting another stop.
				isDownloading = false;

				if(isClosing){
						OnClose();
				}
		}

		/// <summary>
		/// Maps the manager percentage onto the remaining share: starting at 0.4, a callback of 50
		/// gives 0.4 + 0.6 * 0.5 = 0.7.
		/// </summary>
		private void _AssetsDownLoadProcess( int precent){
				if(null != _curDownloadItemInfo){
						float temp = precent/100f;
						_curDownloadItemInfo.precent = _curPrecent + (1-_curPrecent)* temp;	
						if(_curDownloadItemInfo.resID == _totalAssetsID){
								if(null != _allResPrecessLabel){
										_allResPrecessLabel.text = string.Format("{0}%",(_curDownloadItemInfo.precent*100).ToString("0.0"));
								}
						}else{
								_downloadItemDic[_curDownloadItemInfo.resID].UpdateInfo();
						}
				}
		}

		private void _AssetDownLoadFinish(){
				if(null != _curDownloadItemInfo){
						StartCoroutine(_EndDownloadAssets(_curDownloadItemInfo.resID));
				}
		}

		/// <summary>
		/// Toggles the total pack between TYPE_START and TYPE_STOP and forwards it, so the first
		/// click starts the full download and a second click cancels it; a finished total does
		/// nothing.
		/// </summary>
		private void OnAllDownloadClick(){
				if(_totalResDownLoadInfo.state == DownLoadState.TYPE_OK){
						return;
				}

				if(_totalResDownLoadInfo.state ==DownLoadState.TYPE_START){
						_totalResDownLoadInfo.state = DownLoadState.TYPE_STOP;
				}else{
						_totalResDownLoadInfo.state = DownLoadState.TYPE_START;
				}
				ChangAllDownloadState(_totalResDownLoadInfo.state);
				ProcessControlMessage(_totalResDownLoadInfo);
		}

		/// <summary>
		/// Shows the total widgets for the current state of _totalResDownLoadInfo (callers pass
		/// that same value). Done: hide the download button and show the reward button, greyed and
		/// non-clickable once claimed. TYPE_START: hide the percent label and show the start text.
		/// Otherwise a download is running: show the percent label and the cancel text.
		/// </summary>
		private void ChangAllDownloadState(DownLoadState state){
				if(null!= _totalButton){
						Transform item = _totalButton.transform;
						item.gameObject.SetActive(true);
						UILabel label =item.FindChild("Label").GetComponent<UILabel>();
						if(_totalResDownLoadInfo.state == DownLoadState.TYPE_OK){
								item.gameObject.SetActive(false);
								_allResRewardTips.SetActive(false);
								_allResRewardBtn.SetActive(true);
								if (_totalResDownLoadInfo.isGetReward) {
									_allResRewardBtn.GetComponent<BoxCollider>().enabled = false;
									_allResRewardBtn.GetComponentInChildren<UILabel>().text = I18nMessagesManager.gettext("已领取");
									_allResRewardBtn.GetComponentInChildren<UISprite>().color = Color.gray;
								}
						}else if(_totalResDownLoadInfo.state == DownLoadState.TYPE_START){
								_allResPrecessLabel.gameObject.SetActive(false);
								_totalButton.UpdateColor(false,true);
								label.text =I18nMessagesManager.gettext("全部下载");
						}else{
								_allResPrecessLabel.gameObject.SetActive(true);
								_totalButton.UpdateColor(true,true);
								label.text =I18nMessagesManager.gettext("取消下载");
						}
				}
		}

		/// <summary>
		/// Shows a modal loading tip while counts are being rechecked or a download is being set
		/// up.
		/// </summary>
		private void Lock() {
				if(_isLock){
						return;
				}
				_isLock = true;
				RequestLoadingTip.Show("", true, false);
		}

		private void UnLock() {
				if(!_isLock){
						return ;
				}
				_isLock = false;
				RequestLoadingTip.Stop();
		}

		/// <summary>
		/// Closing mid-download is deferred: it sets isClosing and triggers the same stop path a
		/// click would use, and _EndDownloadAssets calls OnClose again after cleanup.
		/// </summary>
		private void OnClose(){
				if(!isDownloading){
						ProxyDownloadPanel.Close();	
				}else{
						isClosing = true;
						if(_curDownloadItemInfo.resID ==_totalAssetsID){
								OnAllDownloadClick();
						}else{
								_downloadItemDic[_curDownloadItemInfo.resID].OnControllerClick();
						}
				}
		}

		/// <summary>
		/// Claims the total reward when it is available; otherwise shows the item tips for the
		/// reward preview.
		/// </summary>
		private void OnRewardClick(){
			if (_totalResDownLoadInfo.state == DownLoadState.TYPE_OK && !_totalResDownLoadInfo.isGetReward) {
				ProcessRewardMessage(_totalResDownLoadInfo);		
			} else if (null != itemCell) {
				itemCell.OnShowTips();
			}
		}

		private void OnRewardBtnClick(){
			if (_totalResDownLoadInfo.state == DownLoadState.TYPE_OK && !_totalResDownLoadInfo.isGetReward){
				ProcessRewardMessage(_totalResDownLoadInfo);		
			}
		}
}
