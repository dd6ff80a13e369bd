/*
 * Node editor that adds nothing to the base read, write and field helpers.
 */
using UnityEngine;

public class BodyShakeEffectNodeEditor : BaseNodeEditor {

}
