/*
 * A chapter list row that shows a title and an open or closed icon, and reports clicks as toggle
 * events. Property setters only mark the row dirty, and Update applies the change to the widgets
 * once per frame.
 */
using UnityEngine;
using cn.gecko.broadcast;
using com.obrevel.xy.services;

public class ChapterItem : MonoBehaviour {
	public delegate void OnChapterItemSelected(int id_, bool open);

	private Transform mCachedTrans;
	private UISprite mPlayIconSprite;
	private UILabel mTitleLabel;

	public OnChapterItemSelected onChapterItemSelected;

	private int mId;
	private string mTitle;
	private bool mOpened;

	private bool mChanged;

	/// <summary>
	/// Caches the child widgets by name; a missing child leaves its field null, and ChangeStatus
	/// would then fail.
	/// </summary>
	private void Awake() {
		mCachedTrans = transform;
		mPlayIconSprite = GetWidget<UISprite>("PlayIcon");
		mTitleLabel = GetWidget<UILabel>("Title");
		mTitleLabel.text = string.Empty;
	}

	private void OnStart() {
	}

	public T GetWidget<T>(string subName) where T : Component {
		Transform t = mCachedTrans.Find(subName);
		if (t == null) {
			return null;
		}
		return t.GetComponent<T>();
	}

	/// <summary>
	/// Changing ID does not mark the row dirty, because the ID is not displayed.
	/// </summary>
	public int ID {
		get { return mId; }
		set { mId = value; }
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

	public bool Opened {
		get { return mOpened; }
		set {
			if (mOpened != value) {
				mOpened = value;
				mChanged = true;
			}
		}
	}

	/// <summary>
	/// Several setter calls in one frame lead to a single widget update.
	/// </summary>
	private void Update() {
		if (mChanged) {
			mChanged = false;
			ChangeStatus();
		}
	}

	private void ChangeStatus() {
		mTitleLabel.text = mTitle;
		mPlayIconSprite.spriteName = mOpened ? "x" : "s";
	}

	/// <summary>
	/// Clicks are ignored while no listener is attached. Otherwise the open state is flipped before
	/// the listener is called, so it receives the new state.
	/// </summary>
	private void OnSelectButtonClicked() {
		if (onChapterItemSelected != null) {
			mOpened = !mOpened;
			mChanged = true;
			onChapterItemSelected(mId, mOpened);
		}
	}
}
