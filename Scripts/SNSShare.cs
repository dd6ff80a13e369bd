/*
 * Starts a native share for every template whose clientIden matches. It builds the link and
 * summary from the cached SocialFileModel.SocialFile, stores the finish callback on
 * SNSShareListener, and passes that listener's object and method names for the reply.
 */
using System;
using UnityEngine;
public class SNSShare
{
	public static void SimpleShare(string clientIden, string exlbl, SNSShareListener.SNSShareFinishCallback callback)
	{
		SocialFileDto socialFile = SocialFileModel.SocialFile;
		// SocialFile must already be loaded; a null file or a null shareTemplates list throws
		// here. Each match starts its own share and replaces the stored callback.
		foreach (ShareTemplateDto current in socialFile.shareTemplates)
		{
			if (current.clientIden == clientIden)
			{
				string str;
				if (string.IsNullOrEmpty(current.hardURL))
				{
					str = socialFile.shareGoURL + Version.GetComeFrom();
				}
				else
				{
					str = current.hardURL;
				}
				string text;
				if (string.IsNullOrEmpty(exlbl))
				{
					text = current.summaryTemplate.Replace("{N}", GameInfo.GameName);
				}
				else
				{
					text = current.summaryTemplate.Replace("{N}", GameInfo.GameName);
					text = text.Replace("{V}", exlbl);
				}
				SNSShareListener.Instance.SNSShareFinishCallbackEvent = callback;
				SNSShare.callSdkApi("openUmengShare", new object[]
				{
					current.title,
					text,
					current.imageURL,
					str,
					"SNSShareListener",
					"OnSNSShareFinish"
				});
			}
		}
	}
	private static void callSdkApi(string apiName, params object[] args)
	{
		Debug.Log("Unity3D calling in SNSShareController...");
		string text = "com.obrevel.unity3d.umeng.UmengShareContent";
		if (text != string.Empty)
		{
			using (AndroidJavaClass androidJavaClass = new AndroidJavaClass(text))
			{
				foreach (object obj in args)
				{
					Debug.Log(obj.ToString());
				}
				androidJavaClass.CallStatic(apiName, args);
			}
		}
	}
}
