/*
 * Tab button that shows full-colour sprites when checked and greys them when unchecked. It then
 * reports its _type and state to OnTabItemSelected.
 */
using UnityEngine;

public class TabItem : MonoBehaviour
{
	public delegate void TabItemSelected(string type_, bool selected_);
	public TabItemSelected OnTabItemSelected;
	public string _type;

	void OnActivate(bool checked_) {
		SetChecked(checked_);

		if (OnTabItemSelected != null) {
			OnTabItemSelected(_type, checked_);
		}
	}

	void SetChecked(bool checked_) {
		if (checked_) {
			UISprite[] sprites = GetComponentsInChildren<UISprite>();
			for (int i = 0, im = sprites.Length; i < im; ++i) {
				sprites[i].color = new Color(1f, 1f, 1f, 1f);
			}
		} else {
			UISprite[] sprites = GetComponentsInChildren<UISprite>();
			// The unchecked tint is 100/255, about 0.39, on each colour channel, with full alpha.
			float value =  100f / 255f;
			for (int i = 0, im = sprites.Length; i < im; ++i) {
				sprites[i].color = new Color(value, value, value, 1f);
			}
		}
	}
}
