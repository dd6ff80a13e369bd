/*
 * Downloads a replacement APK in fragments, writes it under persistent data and then installs it,
 * or first asks the user to allow non-market installs. UpdateNewApp stores the callbacks and size,
 * wipes the old folder and starts the transfer. _AppReciveData appends each chunk through a writer
 * that it opens on the first chunk and closes on the last, and completion leads into
 * InstallationApp. Off mobile runtimes nothing is downloaded.
 */
#define LOCAL_ASSET_MODE
using UnityEngine;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System;
using System.IO;

public class AppPackageLoader
{
	/// <summary>
	/// Set true when an install is attempted on mobile, and cleared only when the Android install
	/// call is made, so it stays true while the settings dialog is shown.
	/// </summary>
	public bool installApk{
		get{ return _installApk; }
	}

	private Action _downLoadFinish;
	private Action<int>	_downLoadProgress;

	/// <summary>
	/// When true, a download error is logged without a callback; when false, ErrorManager receives
	/// _AppDownLoadCallBack, which invokes downLoadFinish.
	/// </summary>
	private bool _type;
	private bool _updateing = false;
	private int	_totalsize = 0;
	/// <summary>
	/// 是否安装App2.0
	/// </summary>
	private bool _installApk = false;
	
	/// <summary>
	/// App包下载数据存储恬淡
	/// </summary>
	private FileStream _appStream;
	
	/// <summary>
	/// App包下载数据存储
	/// </summary>
	private BinaryWriter _appWriter;

	private string localAppPath = Application.persistentDataPath + "/LocalAppPath/";
	private string localAppName = "app.apk";
	
	
	public void UpdateNewApp (int version, string appPath, bool type, int totalsize, Action downLoadFinish, Action<int> downLoadProgress = null)
	{
		// A second call while a download is running is ignored, including its new callbacks.
		if(_updateing == true){return;}
		this._downLoadFinish = downLoadFinish;
		this._downLoadProgress = downLoadProgress;
		_type = type;
		// The size is scaled by 1024; for example, 500 becomes 512000. Progress reports are
		// fractions of this value.
		this._totalsize = totalsize * 1024;
		
		if(AppUtils.IsMobileRuntime())
		{

			this._DeleteOldApp();
			this._updateing = true;
			this._DownLoadNewApp(version, appPath);
		}
		else
		{
			if (downLoadFinish != null)
			{downLoadFinish();}
		}
	}
	
	private void _DeleteOldApp ()
	{	
		if(Directory.Exists(localAppPath))
		{
			Directory.Delete(localAppPath, true);
		}		
	}
	
	private void _DownLoadNewApp (int version, string appPath)
	{
		string origin = ServiceProviderManager.GetOrigin();
		if(!string.IsNullOrEmpty(origin))
		{
			// Inserts the origin before the first match. For example, "game.apk" with origin "xx"
			// becomes "game_xx.apk"; the count of 1 limits this to one replacement.
			Regex reg = new Regex( ".apk" );
			appPath = reg.Replace(appPath, "_" + origin + ".apk", 1);
		}
		// Fragments go to _AppReciveData, progress to _AppDownLoadProgress, errors to
		// _DownLoadAppError and completion to _AppDownLoadFinish.
		string serverPath = ServerConfig.ApkServerPath + appPath;
		GameDebuger.Log(" apk url : " + serverPath, true); 
		GameDebuger.Log(" ========DownLoad Application Version : " + version, true);
		// 数据下载组件
		HttpController.Instance.DownLoadFragments(serverPath, this._AppDownLoadFinish, this._AppReciveData, 1024 * 1024, this._AppDownLoadProgress, this._DownLoadAppError, SimpleWWW.ConnectionType.Continued_Connect);
	}
	
	private void _DownLoadAppError (Exception e)
	{
		GameDebuger.Log("Appclication DownLoad Error", true);
		if(_type)
		{
			ErrorManager.LogError(ErrorType.ApplicationDownLoadError , ("Appclication DownLoad Error : " + e.Message), null);
		}
		else
		{	
			ErrorManager.LogError(ErrorType.ApplicationDownLoadError , ("Appclication DownLoad Error : " + e.Message), this._AppDownLoadCallBack);
		}
	}
	
	private void _AppDownLoadProgress (float progress)
	{
		if (_downLoadProgress != null)
		{
			// With _totalsize 512000 and progress 0.25, this reports 128000; the int cast
			// truncates any fraction.
			_downLoadProgress((int)(_totalsize * progress));
		}
	}
	
	private void _AppReciveData (byte[] bytes, bool finishFlag)
	{
		if (bytes != null)
		{
			// The file is opened lazily on the first non-null chunk, and FileMode.Create truncates
			// any existing app.apk.
			if (_appWriter == null)
			{
				if (!Directory.Exists(localAppPath))
				{
					Directory.CreateDirectory(localAppPath);
				}
				try
				{
					string fn = localAppPath + localAppName;
					// 创建文件流
					_appStream = new FileStream(fn, FileMode.Create);
					// 创建数据写入流
					_appWriter = new BinaryWriter(_appStream);
				}
				catch (Exception e)
				{
					UnityEngine.Debug.LogError(e);
				}
			}
			
			_appWriter.Write(bytes);
			
			// Only a non-null chunk with finishFlag set closes the writer and stream and resets
			// both fields, so the next download opens a fresh file.
			if (finishFlag)
			{
				_appWriter.Close();
				_appWriter = null;		
				_appStream.Close();
				_appStream = null;
			}
		}
	}

	private void _WriteToFile (byte[] bytes, bool isFinish)
	{
	}

	
	private void _AppDownLoadFinish ()
	{
		GameDebuger.Log("============== _AppDownLoadFinish ==================", true);
		this.InstallationApp();
	}
	
	public void InstallationApp()
	{
		if(AppUtils.IsMobileRuntime())
		{
			_installApk = true;
			if (Application.platform == RuntimePlatform.Android)
			{
				
				// Only a value of 1 installs the file directly; any other value opens a confirm
				// window offering the settings screen or exiting the game.
				int value  = (int)ObrevelSdk.getOptionInstallNonMarketApps();
				if(value == 1)
				{
					_installApk = false;
					
					ObrevelSdk.InstallApk(localAppPath + localAppName);
				}
				else
				{
					WindowManager.openConfirmWindowUserDefault(
						I18nMessagesManager.gettext("安装提示"), 
						I18nMessagesManager.gettext("安装更新包需要设置<允许安装非电子市场提供的应用程序>选项, 现在就设置吗?"), 
						I18nMessagesManager.gettext("进行设置"), () => {
							ObrevelSdk.showSettingsInstallNonMarketApps();
						}, 
						I18nMessagesManager.gettext("退出游戏"), () => {
							ExitGameScript.Instance.HanderExitGame();
						}, 
						WindowManager.WINDOW_LEVEL.NORMAL_LEVEL);
				}
			}
				
		}
		else
		{
			_AppDownLoadCallBack();
		}
	}
	
	
	private void _AppDownLoadCallBack()
	{
		if(this._downLoadFinish != null){this._downLoadFinish();}
	}	
}
