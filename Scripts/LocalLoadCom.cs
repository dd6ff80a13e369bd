/*
 * Copies packages from _sourcePath to _downLoadPath, each saved as its name plus ".unity3d". Setup
 * fixes the two folders, and LoadLocalAssets hands over the queue and the handlers. Update then
 * takes one package per frame, reading local files at once and fetching HTTP sources through
 * HttpController.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Copies assets of the local package (a folder, or an address served over HTTP) into the
/// download folder, one at a time from the frame loop.
/// </summary>
public class LocalLoadCom : MonoBehaviour
{
	private const string unity3dEx = ".unity3d";

	private string _sourcePath;
	private string _downLoadPath;
	private Queue<AssetPackage> _queue;
	private Action<AssetPackage> _onOne;
	private Action<string> _onError;
	private Action _onFinish;
	private bool _loading = false;

	public void Setup(string sourcePath, string downLoadPath)
	{
		_sourcePath = sourcePath;
		_downLoadPath = downLoadPath;
	}

	public void LoadLocalAssets(Queue<AssetPackage> queue, Action<AssetPackage> onOne, Action<string> onError, Action onFinish)
	{
		_queue = queue;
		_onOne = onOne;
		_onError = onError;
		_onFinish = onFinish;
	}

	private void Save(AssetPackage package, byte[] bytes)
	{
		// Paths are joined by plain concatenation, so both folders need a trailing separator:
		// "pkg/" + "ui/main" gives "pkg/ui/main.unity3d".
		string target = _downLoadPath + package.name + unity3dEx;
		Directory.CreateDirectory(Path.GetDirectoryName(target));
		File.WriteAllBytes(target, bytes);
		if (_onOne != null)
		{
			_onOne(package);
		}
	}

	private void Fail(string message)
	{
		if (_onError != null)
		{
			_onError(message);
		}
	}

	void Update()
	{
		if (_queue == null || _loading)
		{
			return;
		}
		if (_queue.Count == 0)
		{
			// Cleared before onFinish so it is called once and Update idles afterwards.
			_queue = null;
			if (_onFinish != null)
			{
				_onFinish();
			}
			return;
		}
		AssetPackage package = _queue.Dequeue();
		string source = _sourcePath + package.name + unity3dEx;
		if (source.StartsWith("http://") || source.StartsWith("https://"))
		{
			// Blocks the next dequeue until this download succeeds or fails; a failed package is
			// reported and the queue goes on.
			_loading = true;
			HttpController.Instance.DownLoad(source, delegate(byte[] bytes) {
				_loading = false;
				Save(package, bytes);
			}, null, delegate(Exception e) {
				_loading = false;
				Fail(source + " " + e.Message);
			}, false, SimpleWWW.ConnectionType.Continued_Connect);
			return;
		}
		try
		{
			Save(package, File.ReadAllBytes(source));
		}
		catch (Exception e)
		{
			Fail(source + " " + e.Message);
		}
	}
}
