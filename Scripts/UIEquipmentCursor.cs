using UnityEngine;

public class UIEquipmentCursor : MonoBehaviour
{
	public Camera uiCamera;

	Transform mTrans;
	UIEquipmentCursorItem mCursorItem;
	
	private static UIEquipmentCursor mInstance;
	
	void Awake(){
		mInstance = this;
	}
	
	void OnDestroy(){
		mInstance = null;
	}

	void Start () {
		mTrans = transform;
		mCursorItem = GetComponentInChildren<UIEquipmentCursorItem>();
		if (uiCamera == null) {
			uiCamera = LayerManager.Instance.getUICamera();
		}
	}

	void Update () {
#if UNITY_IPHONE || UNITY_ANDROID
			Vector3 pos = Input.mousePosition;
#else
			Vector3 pos = Input.mousePosition;
#endif

		if (uiCamera != null) {
			Vector3 view = uiCamera.ScreenToWorldPoint(pos);
			Vector3 tt = mTrans.position;
			tt.x = view.x;
			tt.y = view.y;
			mTrans.position = tt;
			if(uiCamera.isOrthoGraphic) {
				mTrans.localPosition = NGUIMath.ApplyHalfPixelOffset(mTrans.localPosition, mTrans.localScale);
			}
		} else {
			pos.x -= Screen.width * 0.5f;
			pos.y -= Screen.height * 0.5f;
			mTrans.localPosition = NGUIMath.ApplyHalfPixelOffset(pos, mTrans.localScale);
		}
	}

	public static void Clear() {
		if (mInstance != null) {
			mInstance.mCursorItem.Clear();
		}
	}

	public static void Set(UIAtlas iconAtlas, string iconSpriteName, int count, int quality) {
		if (mInstance != null) {
			mInstance.mCursorItem.Set(iconAtlas, iconSpriteName, count, quality);
		}
	}

	public static void UpdateCount(int count) {
		if (mInstance != null) {
			mInstance.mCursorItem.SetCount(count);
		}
	}

}
