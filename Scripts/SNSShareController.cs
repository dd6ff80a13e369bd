/*
 * Shows or hides its GameObject as a share entry, based on the cached SocialFileModel.SocialFile.
 * SetVisible and SetClientIden decide whether it is shown. OnClickBtn toggles wayControlPanel and
 * shares with the stored identifier and label. For BOSS_BATTLE the label comes in as an NPC class
 * id and is replaced by that NPC's name.
 */
using System;
using com.obrevel.xy.modules.scene.data;
using UnityEngine;
public class SNSShareController : MonoBehaviour
{
	public const string GOT_PET = "GOT_PET";
	public const string PVP = "PVP";
	public const string INTERCEPT = "INTERCEPT";
	public const string BOSS_BATTLE = "BOSS_BATTLE";
	public UIPanel wayControlPanel;
	public UITable itemTable;
	private GameObject itemPrefab;
	private string _clientIden;
	private string _exlbl;
	private void Awake()
	{
		this.itemPrefab = (ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/SNS/SNSShareItemBtn") as GameObject);
	}
	public void SetVisible(bool b)
	{
		if (!b)
		{
			NGUITools.SetActiveSelf(base.gameObject, b);
		}
		else
		{
			this.OnVisible(SocialFileModel.SocialFile);
		}
	}
	/// <summary>
	/// Shows the object only when the come-from value is not in disableSocialChannels and the
	/// origin is not in disableSocialOrigins. A null file leaves the active state as it is, and a
	/// null list throws.
	/// </summary>
	private void OnVisible(SocialFileDto dtos)
	{
		if (dtos == null)
		{
			return;
		}
		NGUITools.SetActiveSelf(base.gameObject, dtos.disableSocialChannels.IndexOf(Version.GetComeFrom()) == -1 && dtos.disableSocialOrigins.IndexOf(ServiceProviderManager.GetOrigin()) == -1);
	}
	/// <summary>
	/// Call this before OnClickBtn so the share uses the right template; only BOSS_BATTLE runs the
	/// template check here.
	/// </summary>
	public void SetClientIden(string clientIden, string exlbl)
	{
		this._clientIden = clientIden;
		this._exlbl = exlbl;
		if (clientIden == "BOSS_BATTLE")
		{
			this.OnBoss(SocialFileModel.SocialFile);
		}
	}
	/// <summary>
	/// Shows the object only if the matching template's clientParams contains _exlbl, so "12,34"
	/// matches "34". _exlbl must then parse as an int or int.Parse throws, and it is swapped for
	/// the Npc name when one is found. With no matching template the object is hidden.
	/// </summary>
	private void OnBoss(SocialFileDto dtos)
	{
		if (dtos == null)
		{
			return;
		}
		for (int i = 0; i < dtos.shareTemplates.Count; i++)
		{
			ShareTemplateDto shareTemplateDto = dtos.shareTemplates[i];
			if (shareTemplateDto.clientIden == this._clientIden)
			{
				NGUITools.SetActiveSelf(base.gameObject, shareTemplateDto.clientParams != null && shareTemplateDto.clientParams.IndexOf(this._exlbl) != -1);
				int pCls_ = int.Parse(this._exlbl);
				Npc dtoByCls = DataCache.getDtoByCls<Npc>(pCls_);
				if (dtoByCls != null)
				{
					this._exlbl = dtoByCls.name;
				}
				return;
			}
		}
		NGUITools.SetActiveSelf(base.gameObject, false);
	}
	private void OnClickBtn()
	{
		NGUITools.SetActiveSelf(this.wayControlPanel.gameObject, !NGUITools.GetActive(this.wayControlPanel.gameObject));
		SNSShare.SimpleShare(this._clientIden, this._exlbl, null);
	}
	private void OnOpen(SocialFileDto dtos)
	{
		if (dtos == null)
		{
			return;
		}
		for (int i = 0; i < dtos.shareTemplates.Count; i++)
		{
			ShareTemplateDto shareTemplateDto = dtos.shareTemplates[i];
			if (shareTemplateDto.clientIden == this._clientIden)
			{
				string str;
				if (string.IsNullOrEmpty(shareTemplateDto.hardURL))
				{
					str = dtos.shareGoURL + Version.GetComeFrom();
				}
				else
				{
					str = shareTemplateDto.hardURL;
				}
				string text;
				if (string.IsNullOrEmpty(this._exlbl))
				{
					text = shareTemplateDto.summaryTemplate.Replace("{N}", GameInfo.GameName);
				}
				else
				{
					text = shareTemplateDto.summaryTemplate.Replace("{N}", GameInfo.GameName);
					text = text.Replace("{V}", this._exlbl);
				}
				this.callSdkApi("openUmengShare", new object[0]);
				break;
			}
		}
	}
	private void callSdkApi(string apiName, params object[] args)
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
