/*
 * Queues the callbacks of SimpleWWW transfer tasks and replays them on the main thread. DownLoad,
 * DownLoadFragments and UpLoad each start a SimpleWWW task and hand it to Run. When the task ends,
 * Run posts either the success action or the error handler into a locked queue. Progress and
 * fragment reports are posted the same way as they arrive, and Update drains the queue every
 * frame.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;

/// <summary>
/// HTTP downloads and uploads of the client (version files, asset packages, pictures, machine
/// reports). Transfers run in the background; their callbacks are run on the main thread in
/// Update, in the order the transfers end.
/// </summary>
public class HttpController : MonoBehaviour
{
	private static HttpController _instance;

	/// <summary>
	/// Created lazily on a new GameObject that is kept across scene loads; make the first access
	/// from the main thread, since creating a GameObject needs it.
	/// </summary>
	public static HttpController Instance
	{
		get
		{
			if (_instance == null)
			{
				GameObject go = new GameObject("HttpController");
				DontDestroyOnLoad(go);
				_instance = go.AddComponent<HttpController>();
			}
			return _instance;
		}
	}

	/// <summary>
	/// Shared by background continuations and Update, so every access takes the lock.
	/// </summary>
	private readonly Queue<Action> _mainThread = new Queue<Action>();

	public void Setup()
	{
		lock (_mainThread)
		{
			// Drops callbacks that are queued but not yet run; transfers still in flight post
			// theirs later as usual.
			_mainThread.Clear();
		}
	}

	private void Post(Action action)
	{
		lock (_mainThread)
		{
			_mainThread.Enqueue(action);
		}
	}

	private void Run(Task task, Action onDone, Action<Exception> onError, string url)
	{
		task.ContinueWith(t =>
		{
			if (t.IsFaulted || t.IsCanceled)
			{
				// GetBaseException unwraps the AggregateException of a faulted task; a canceled
				// task has none, so a new exception naming the url is made.
				Exception e = t.Exception != null ? t.Exception.GetBaseException() : new Exception("canceled: " + url);
				Post(() =>
				{
					GameDebuger.Log("Http error " + url + " " + e.Message, true);
					if (onError != null)
					{
						onError(e);
					}
				});
			}
			else
			{
				Post(onDone);
			}
		});
	}

	public void DownLoad(string url, Action<byte[]> onFinish, Action<float> onProgress = null, Action<Exception> onError = null,
		bool cache = false, SimpleWWW.ConnectionType type = SimpleWWW.ConnectionType.Short_Connect)
	{
		Task<byte[]> task = SimpleWWW.Get(url, type, onProgress == null ? null : (Action<float>)(p => Post(() => onProgress(p))));
		Run(task, () =>
		{
			if (onFinish != null)
			{
				// The task has already completed when this runs, so Result returns at once.
				onFinish(task.Result);
			}
		}, onError, url);
	}

	/// <summary>As DownLoad; userData is handed back with the bytes.</summary>
	public void DownLoad(string url, Action<byte[], object> onFinish, object userData, Action<float> onProgress = null,
		Action<Exception> onError = null, bool cache = false, SimpleWWW.ConnectionType type = SimpleWWW.ConnectionType.Short_Connect)
	{
		DownLoad(url, bytes =>
		{
			if (onFinish != null)
			{
				onFinish(bytes, userData);
			}
		}, onProgress, onError, cache, type);
	}

	/// <summary>Download handed over in pieces of fragmentSize bytes (for large packages).</summary>
	public void DownLoadFragments(string url, Action onFinish, Action<byte[], bool> onReceive, int fragmentSize,
		Action<float> onProgress, Action<Exception> onError, SimpleWWW.ConnectionType type)
	{
		Task<byte[]> task = SimpleWWW.Fragments(url, type, fragmentSize,
			onReceive == null ? null : (Action<byte[], bool>)((b, last) => Post(() => onReceive(b, last))),
			onProgress == null ? null : (Action<float>)(p => Post(() => onProgress(p))));
		Run(task, () =>
		{
			if (onFinish != null)
			{
				onFinish();
			}
		}, onError, url);
	}

	public void UpLoad(string url, byte[] data, Action onFinish, Action<Exception> onError)
	{
		Run(SimpleWWW.Post(url, data, SimpleWWW.ConnectionType.Short_Connect), () =>
		{
			if (onFinish != null)
			{
				onFinish();
			}
		}, onError, url);
	}

	void Update()
	{
		while (true)
		{
			Action action;
			lock (_mainThread)
			{
				if (_mainThread.Count == 0)
				{
					return;
				}
				action = _mainThread.Dequeue();
			}
			// Runs outside the lock so background posts never wait on a callback; the loop also
			// runs actions posted during this drain, and an exception leaves the rest queued for
			// the next frame.
			action();
		}
	}
}
