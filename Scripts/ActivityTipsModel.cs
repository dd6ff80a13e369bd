/*
 * Singleton that keeps the latest tips list from the server and loads tip images. Cached images
 * under the persistent-data folder are read from disk; any other image is downloaded and then
 * saved there. A cache hit calls back before ReadActivityTexture returns, while a download calls
 * back from the download callback. The update-view handler fires once per process, on the first
 * call made while one is registered.
 */
using UnityEngine;
using System.IO;

public class ActivityTipsModel
{
	public delegate void OnUpdateActivityTipsItem();
	public OnUpdateActivityTipsItem OnUpdateActivityTipsItemCallBack;

	private ActivityTipsMessageList _tipsList;

	private static readonly ActivityTipsModel instance = new ActivityTipsModel();
	/// <summary>
	/// Static and never reset here, so later handlers are never invoked.
	/// </summary>
	private static bool isFistEnter = true;
	private readonly string imageRoot = Application.persistentDataPath + "/ActivityTipsImg/";

	public static ActivityTipsModel Instance
	{
		get { return instance; }
	}

	public void UpdateActivityTipsList()
	{
		ServiceProviderManager.RequestActivityTipsMessageList(SetActivityTipsList);
	}

	private void SetActivityTipsList(ActivityTipsMessageList list)
	{
		_tipsList = list;
	}

	public ActivityTipsMessageList GetActivityTipsList()
	{
		return _tipsList;
	}

	public void UpdateActivityTipsItemView()
	{
		if (OnUpdateActivityTipsItemCallBack != null && isFistEnter)
		{
			OnUpdateActivityTipsItemCallBack.Invoke();
			isFistEnter = false;
		}
	}

	public void ReadActivityTexture(string fileName,int width,int height,System.Action<Texture> readFinishCallBack)
	{
        string savePath = this.imageRoot + fileName;
        // A name with segments such as ../ resolves outside the root; it is still downloaded but
        // is never read from or written to the cache.
        bool cacheable = IsInsideImageRoot(savePath);
        if (cacheable && File.Exists(savePath))
		{
			byte[] bytes = Utility.GetFileBytes(savePath);

			Texture texture = CreateTextureFromBytes(width, height, bytes);
			readFinishCallBack(texture);
		}
		else
		{
			string url = GameInfo.CHANNEL_ACTIVITYTIPS_PIC_ROOT + fileName;
			HttpController.Instance.DownLoad(url, (bytes) =>
				{
					Texture texture = CreateTextureFromBytes(width, height, bytes);
					readFinishCallBack(texture);

					if (cacheable)
					{
						Utility.SaveFile(savePath, bytes);
					}
				});

		}
	}

	private bool IsInsideImageRoot(string path)
	{
		try
		{
			string root = Path.GetFullPath(this.imageRoot);
			string full = Path.GetFullPath(path);
			// This compares fully resolved paths by ordinal prefix, and any path error counts as
			// outside.
			return full.StartsWith(root, System.StringComparison.Ordinal);
		}
		catch (System.Exception)
		{
			return false;
		}
	}

	private Texture CreateTextureFromBytes(int width,int height,byte[] bytes)
	{
		Texture2D texture = new Texture2D(width, height);
		// LoadImage resizes the texture to the image's own dimensions, so width and height only
		// set the first allocation.
		texture.LoadImage(bytes);
		return texture;
	}
}
