/*
 * One row showing a current value and, optionally, an arrow and a new value, laid out by a UITable
 * that skips hidden parts.
 */
using UnityEngine;

public class IntensifyIncreaseItem : MonoBehaviour
{
    public UILabel _curLabel;
    public UISprite _arrowSprite;
    public UILabel _newLabel;
    public UISprite _increaseArrowSprite;
    public UITable _table;

	private string mCurValueString;
	private string mNewValueString;

    public void UpdateView(string oldString, string newString, bool showIncreaseArrow = true)
    {
        _curLabel.text = oldString;
        // A null or empty new value hides the arrow, the new label and the increase arrow, leaving
        // only the current value.
        if (string.IsNullOrEmpty(newString))
        {
            _arrowSprite.gameObject.SetActive(false);
            _newLabel.gameObject.SetActive(false);
            _increaseArrowSprite.gameObject.SetActive(false);
        }
        else
        {
            _newLabel.text = newString;
            _arrowSprite.gameObject.SetActive(true);
            _newLabel.gameObject.SetActive(true);
            // When showIncreaseArrow is false, the increase arrow keeps its previous state rather
            // than being hidden.
            if (showIncreaseArrow)
            {
                _increaseArrowSprite.gameObject.SetActive(true);
            }
        }

        // Re-sorting and repositioning make hidden children leave no gap.
        _table.sorted = true;
        _table.hideInactive = true;
        _table.repositionNow = true;
    }
}
