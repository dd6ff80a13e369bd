/*
 * A journal list row that shows an index, a title and a plot icon, or only a lock when
 * unavailable, and reports both checkbox changes and replay clicks to one listener. Setters mark
 * the row dirty, and Update redraws it once per frame.
 */
using UnityEngine;

public class JournalItem : MonoBehaviour {
	/// <summary>
	/// The last flag tells a replay click (true) from a selection change (false).
	/// </summary>
	public delegate void OnJournalItemSelected(int id_, int index_, bool selected_, bool replay);

	private Transform mCachedTrans;
	private UISprite mPlayIconSprite;
	private UILabel mIndexLabel;
	private UILabel mTitleLabel;
	private UILabel mLockLabel;

	public OnJournalItemSelected onJournalItemSelected;

	private int mId;
	private int mIndex;
	private bool mUnavailable;
	private string mTitle;
	private bool mWithPlot;

	private bool mSelected;

	private bool mChanged;

	public int ID {
		get { return mId; }
		set { mId = value; }
	}

	public int Index {
		get { return mIndex; }
		set {
			if (mIndex != value) {
				mIndex = value;
				mChanged = true;
			}
		}
	}

	public bool UnAvailable {
		get { return mUnavailable; }
		set {
			if (mUnavailable != value) {
				mUnavailable = value;
				mChanged = true;
			}
		}
	}
	
	public string Title {
		get { return mTitle; }
		set {
			if (mTitle != value) {
				mTitle = value;
				mChanged = true;
			}
		}
	}

	public bool WithPlot {
		get { return mWithPlot; }
		set {
			if (mWithPlot != value) {
				mWithPlot = value;
				mChanged = true;
			}
		}
	}

	protected bool Selected {
		get { return mSelected; }
		set {
			if (mSelected != value) {
				mSelected = value;
				mChanged = true;
			}
		}
	}

	protected string Key {
		get { return GetKeyByIndex(mIndex); }
	}

	/// <summary>
	/// Builds a PlayerPrefs key per player and index, for example player 1001 with index 3 gives
	/// "GameManual_1001_3"; Exists tests whether that key has been stored.
	/// </summary>
	public static string GetKeyByIndex(int index_) {
		return string.Format("GameManual_{0}_{1}", PlayerModel.Instance.GetPlayerId(), index_);
	}

	public static bool Exists(int index_) {
		string key = GetKeyByIndex(index_);
		return PlayerPrefs.HasKey(key);
	}

	/// <summary>
	/// The checkbox is wired here so that selection changes redraw the row through Selected. The
	/// play icon stays hidden until the first redraw.
	/// </summary>
	private void Awake() {
		mCachedTrans = transform;
		UICheckbox checkbox = GetComponent<UICheckbox>();
		if (checkbox != null) {
			checkbox.onStateChange = OnItemSelected;
		}
		mPlayIconSprite = GetWidget<UISprite>("PlayIcon");
		mIndexLabel = GetWidget<UILabel>("Index");
		mTitleLabel = GetWidget<UILabel>("Title");
		mLockLabel = GetWidget<UILabel>("Lock");
		mPlayIconSprite.alpha = 0f;
	}

	private void Start() {
	}

	private void Update() {
		if (mChanged) {
			mChanged = false;
			ChangeStatus();
		}
	}

	private void ChangeStatus() {
		// An unavailable row hides everything except the lock label.
		if (mUnavailable) {
			if (mPlayIconSprite != null) {
				mPlayIconSprite.alpha = 0f;
			}
			if (mIndexLabel != null) {
				mIndexLabel.alpha = 0f;
			}
			if (mTitleLabel != null) {
				mTitleLabel.alpha = 0f;
			}
			if (mLockLabel != null) {
				mLockLabel.alpha = 1f;
			}
		} else {
			// Selected rows use a fixed tint instead of white for the index and title.
			Color color = Color.white;
			if (mSelected) {
				color.r = 1f;
				color.g = 0.6666667f;
				color.b = 0.30588236f;
				color.a = 1f;
			}
	
			if (mIndexLabel != null) {
				mIndexLabel.color = color;
				mIndexLabel.text = string.Format(I18nMessagesManager.gettext("{0}、"), mIndex);;
			}
			if (mTitleLabel != null) {
				mTitleLabel.color = color;
				mTitleLabel.text = mTitle;
			}
			if (mPlayIconSprite != null) {
				mPlayIconSprite.alpha = mWithPlot ? 1f : 0f;
			}
			if (mLockLabel != null) {
				mLockLabel.alpha = 0f;
			}
		}
	}

	public T GetWidget<T>(string subName) where T : Component {
		Transform t = mCachedTrans.Find(subName);
		if (t == null) {
			return null;
		}
		return t.GetComponent<T>();
	}

	/// <summary>
	/// Setting Selected first means the redraw uses the new state when the listener reacts.
	/// </summary>
	private void OnItemSelected(bool selected_) {
		Selected = selected_;
		if (onJournalItemSelected != null) {
			onJournalItemSelected(mId, mIndex, selected_, false);
		}
	}

	/// <summary>
	/// A replay passes the current selection unchanged, with the replay flag set.
	/// </summary>
	private void OnReplayButtonClicked() {
		if (onJournalItemSelected != null) {
			onJournalItemSelected(mId, mIndex, Selected, true);
		}
	}
}
