/*
 * Shows one extra property of an equipment item as a text line with a lock icon that the user can
 * toggle by clicking. SetData stores its inputs and draws either the formatted property line or a
 * greyed unidentified line. Changing isUnlocked redraws through Refresh and then raises
 * onTextImageCheckStatusChanged.
 */
using UnityEngine;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;

public class TextImageCheckItem : TextImageItem
{
	public delegate void OnTextImageCheckStatusChanged(TextImageCheckItem item);

	public UISprite _lockSprite;
	public string _unlockedSpriteName;
	public string _lockedSpriteName;
	public OnTextImageCheckStatusChanged onTextImageCheckStatusChanged;
	private bool mUnlocked;
	private BoxCollider mCollider;
	
	private Equipment mEquipment;
	private ExtraPropertyDto mExtra;
	private int mPetGrade;
	
	public bool isUnlocked {
		get { return mUnlocked; }
		set {
			// Only a real change redraws and notifies, so setting the same value does nothing.
			if (mUnlocked != value) {
				mUnlocked = value;
				Refresh();
				if (onTextImageCheckStatusChanged != null) {
					onTextImageCheckStatusChanged(this);
				}
			}
		}
	}

	public XYProperty property {
		get {
			if (mExtra == null) {
				return null;
			} else {
				return mExtra.property;
			}
		}
	}

	protected void Awake() {
		mUnlocked = true;
		mCollider = GetComponent<BoxCollider>();
	}

	void OnDestroy () {
		mCollider = null;
	}

	/// <summary>
	/// Stores its arguments so Refresh can redraw later. The label uses the passed grade_.
	/// </summary>
	public void SetData(Equipment equip_, ExtraPropertyDto extra_, int grade_) {
		mEquipment = equip_;
		mExtra = extra_;
		mPetGrade = grade_;

		// With a property the row is clickable and its lock icon shows the current state.
		if (extra_ != null && extra_.property != null) {
			EnableBoxCollider();
			string equalityColor = string.Empty;
			string maxIdentifyValue = string.Empty;
			string identifyValue = AppUtils.getAdditionValueString(equip_, extra_, grade_, ref equalityColor, ref maxIdentifyValue);
			_lockSprite.alpha = 1;
			if (isUnlocked) {
				_lockSprite.spriteName = _unlockedSpriteName;
			} else {
				_lockSprite.spriteName = _lockedSpriteName;
			}
			_label.text = string.Format(I18nMessagesManager.gettext("[{0}]{1}+{2}  (最高{3})[-]"), 
			                            equalityColor,
			                            extra_.property.name, 
			                            identifyValue, 
			                            maxIdentifyValue);
		} else {
			_lockSprite.alpha = 0;
			// Without a property the row is forced unlocked directly, skipping the setter's
			// callback. Its collider turns off so it cannot be clicked.
			mUnlocked = true;
			DisableBoxCollider();
			_label.text = I18nMessagesManager.gettext("[7E7E7E]未鉴定[-]");
		}
	}

	void OnClick() {
		if (property == null) {
			return;
		}

		// Toggling goes through the setter, which re-runs SetData with the stored arguments.
		isUnlocked = !isUnlocked;
	}

	void Refresh() {
		SetData(mEquipment, mExtra, mPetGrade);
	}

	void EnableBoxCollider() {
		if (mCollider != null) {
			mCollider.enabled = true;
		}
	}

	void DisableBoxCollider() {
		if (mCollider != null) {
			mCollider.enabled = false;
		}
	}
}
