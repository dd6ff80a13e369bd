/*
 * Holds the label and sprite that TextImageCheckItem builds on.
 */
using UnityEngine;

public class TextImageItem : MonoBehaviour
{
	public UILabel _label;
	public UISprite _sprite;
}
