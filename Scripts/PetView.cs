/*
 * Shows one pet's name, a caller-given description and a snapshot image found by pet id. It also
 * shows a focus effect, spawned from the pool on the first visible request and toggled afterward.
 */
using UnityEngine;

using com.obrevel.xy.modules.pet.data;
using System;

public class PetView : MonoBehaviour
{
	private const string EffectPath = "ArtResources/Prefabs/Effect/Common/Eff_game/Eff_UI_SetUpRole_001";
	public UILabel mLabName;
	public UILabel mLabIntro;
	public UITexture mPetImage;

	private Texture2D mTexPet;
	private GameObject mGoFocus = null;
	public int mPetId = -1;

	public void InitPet(int petId, string desc)
	{
        Pet pet = DataCache.getDtoByCls<Pet>(petId);

		// An unknown id changes nothing, so mPetId stays at its previous value, -1 at first.
		if (pet != null)
		{
			this.mLabName.text = pet.name;
			this.mLabIntro.text = desc;
			this.mPetId = petId;

			// For example, id 12 gives ".../PetSnapshot/Create_yl_12", loaded as png; a missing
			// image hides the texture widget.
			string assetUrl = "ArtResources/Images/PetSnapshot/Create_yl_" + mPetId;
			
			this.mTexPet = ResourceLoader.Load(assetUrl, "png") as Texture2D;
            if (mTexPet != null)
            {
                mPetImage.mainTexture = mTexPet;
                NGUITools.SetActive(mPetImage.gameObject, true);
            }
            else
            {
                NGUITools.SetActive(mPetImage.gameObject, false);
            }
		}
	}

	/// <summary>
	/// Only a visible request can spawn the effect. The spawn result arrives in the callback, and
	/// the callback activates the effect regardless of later ShowFocus(false) calls made before it
	/// arrived.
	/// </summary>
	public void ShowFocus(bool visible)
	{
		if (mGoFocus != null)
		{
			mGoFocus.SetActive(visible);
		}
		else if (visible)
		{
			ResourcePoolManager.Instance.Spawn(EffectPath, (UnityEngine.Object inst) =>
			{
				mGoFocus = inst as GameObject;
				if (mGoFocus != null)
				{
					// Parents the effect 16 units in front at z -16, scales the object to 100 and
					// its particles by 0.33.
					Utility.AddPoolChild(gameObject, mGoFocus, 0f, 0f, -16f);
					ParticleScaler particleScaler = mGoFocus.AddComponent<ParticleScaler>();
					particleScaler.alsoScaleGameobject = false;//不要随broadcasttoallchildren 缩放而缩放自己
					particleScaler.SetscaleMultiple(0.33f);
					mGoFocus.transform.localScale = new Vector3(100f, 100f, 1f);
					mGoFocus.SetActive(true);
				}
			}, ResourcePoolManager.PoolType.DESTROY_CHANGE_SCENE);
		}
	}

	public void Destory()
	{
		// Unloads the loaded snapshot texture.
		Resources.UnloadAsset(mTexPet);
	}

	void Awake()
	{
		// mGoFocus is still null and visible is false, so this call does nothing.
		ShowFocus(false);
	}
}
