/*
 * Shows a compass arrow toward the treasure and a distance description, driven by
 * TreasureController events. Awake clears the text and hides _parentObject. OnEnable subscribes to
 * the events and OnDisable unsubscribes, so updates arrive only while the component is enabled.
 * Show and Hide toggle _parentObject and record the choice in isHide, and OnEnable applies a
 * hidden state again.
 */
using UnityEngine;

public class TreasureGuide : MonoBehaviour
{
    public Transform _arrowTrans;
    public Transform _tutengTrans;
    public GameObject _parentObject;
    public UILabel _tipLabel;

    /// <summary>
    /// Marks the non-rotating layout, so the reset is applied once when that state begins instead
    /// of on every update.
    /// </summary>
    private bool mCantRotate;

    public bool isHide { get; set; }

    void Awake()
    {
        _tipLabel.text = string.Empty;
        Hide_Private();
    }

    void OnEnable()
    {
        // If the controller instance does not exist yet, no events arrive until the component is
        // disabled and enabled again.
        if (TreasureController.Instance != null)
        {
            TreasureController.Instance.onTreasureAngleUpdate += OnTreasureAngleUpdate;
            TreasureController.Instance.onTreasureDistanceDescriptionNotify += OnTreasureDescriptionNotify;
        }

        // OnEnable can only hide the guide again; it never shows it when isHide is false.
        if (isHide)
        {
            CancelAll();
        }
    }

    void OnDisable()
    {
        if (TreasureController.Instance != null)
        {
            TreasureController.Instance.onTreasureAngleUpdate -= OnTreasureAngleUpdate;
            TreasureController.Instance.onTreasureDistanceDescriptionNotify -= OnTreasureDescriptionNotify;
        }
    }

    private void CancelAll()
    {
        Hide_Private();
    }

    private void Show_Private()
    {
        CancelHide();
    }

    private void CancelHide()
    {
        if (NGUITools.GetActive(_parentObject) == false)
        {
            NGUITools.SetActiveSelf(_parentObject, true);
        }
    }

    private void Hide_Private()
    {
        if (NGUITools.GetActive(_parentObject) == true)
        {
            NGUITools.SetActive(_parentObject, false);
        }
    }

    public void Show()
    {
        isHide = false;
        Show_Private();
    }

    public void Hide()
    {
        isHide = true;
        CancelAll();
    }

    private void OnTreasureAngleUpdate(float angle, bool shouldRotate)
    {
        // When rotation is not allowed, the arrow is set to 0 degrees and _tutengTrans is lowered
        // to y -20. Later false updates return early until rotation resumes.
        if (!shouldRotate)
        {
            if (mCantRotate)
            {
                return;
            }

            mCantRotate = true;
            _tutengTrans.localPosition = new Vector3(0f, -20f, 0f);
            _arrowTrans.eulerAngles = new Vector3(0, 0, 0);
            return;
        }

        // Leaving the non-rotating state restores _tutengTrans to y 4. The arrow then turns by
        // angle about z, so 90 points it at 90 degrees.
        if (mCantRotate)
        {
            mCantRotate = false;
            _tutengTrans.localPosition = new Vector3(0f, 4f, 0f);
        }

        _arrowTrans.eulerAngles = new Vector3(0, 0, angle);
    }

    private void OnTreasureDescriptionNotify(string description)
    {
        _tipLabel.text = description;
    }

    private void OnCloseButtonClicked()
    {
        // Going through the public Hide also sets isHide, so a later re-enable keeps the guide
        // hidden.
        Hide();
    }
}
