/*
 * Renders one slot of the pet mount grid from the flags the page controller sets: pet icon,
 * quality frame and riding marker. When its checkbox activates, it forwards the pet id through
 * onPetItemSelected.
 */
using UnityEngine;

public class PetMountItem : MonoBehaviour {

	public delegate void OnPetItemSelected(int petId);

	public OnPetItemSelected onPetItemSelected;

	public UISprite _petIconSprite;

	public UISprite _qualitySprite;

	//骑乘标识
	public UISprite _rideIconSprite;

	public BoxCollider mCollider;
	
	public int PetId { get; set; }

	public bool HasOwned { get; set; }

	public bool HasMounted { get; set; }

	public bool isRiding { get; set; }

	void Awake() {
		mCollider = GetComponent<BoxCollider> ();
	}

	// Use this for initialization
	void Start () {
		UpdateView ();
	}

	public void UpdateView(){
		// An unowned pet shows the placeholder face, hides the quality and ride icons, and
		// disables the collider so it cannot be clicked.
		if (!HasOwned) {
			_petIconSprite.spriteName = "face_nothing";
			_petIconSprite.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);

			if(mCollider != null) mCollider.enabled = false;

			_qualitySprite.gameObject.SetActive(false);
			_rideIconSprite.gameObject.SetActive(false);
		} else {
			if(mCollider != null) mCollider.enabled = true;
			
			string spriteName = PetId.ToString();
			// The icon sprite is named after the pet id and falls back to face_nothing when the
			// atlas has no sprite of that name.
			UIAtlas.Sprite sprite = _petIconSprite.atlas.GetSprite(spriteName);
			// default sprite
			_petIconSprite.spriteName = (sprite == null) ? "face_nothing" : spriteName;

			com.obrevel.xy.modules.pet.data.Pet petData = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.Pet>(PetId);
			
			_qualitySprite.gameObject.SetActive(true);
			_qualitySprite.spriteName = GetPetQuality(petData);

			// An owned pet that is not mounted is drawn darkened to 60/255.
			if(!HasMounted){
				_petIconSprite.color = new Color(60.0f/255.0f, 60/255.0f, 60/255.0f, 1.0f);			
			} else {
				_petIconSprite.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);			
			}
			UpdateRideIcon();
		}
	}

	public void UpdateRideIcon(){
		if(isRiding) {
			_rideIconSprite.gameObject.SetActive(true);
		} else {
			_rideIconSprite.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Maps level to a frame, for example level 5 gives ItemQuality_3, level 7 gives ItemQuality_5
	/// and level 9 or more gives ItemQuality_6.
	/// </summary>
	private string GetPetQuality(com.obrevel.xy.modules.pet.data.Pet pet) {
		if(pet.level <= 1) {
			return "ItemQuality_1";
		} else if(pet.level <= 4) {
			return "ItemQuality_2";
		} else if(pet.level <= 5) {
			return "ItemQuality_3";
		} else if(pet.level <= 6) {
			return "ItemQuality_4";
		} else if(pet.level <= 8) {
			return "ItemQuality_5";
		} else {
			return "ItemQuality_6";
		}
	}
	
	/// <summary>
	/// The checkbox set up by the page controller names this handler, and it reports the pet id
	/// only on activation, not on deactivation.
	/// </summary>
	private void OnActivateDelegate(bool isActivate_) {
		if(isActivate_ && onPetItemSelected != null) {
			onPetItemSelected(PetId);
		}
	}
}
