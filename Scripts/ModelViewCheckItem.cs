/*
 * Sits on one model list entry: when its checkbox toggles, it tints the first UILabel on it or its
 * children blue for checked or white for unchecked, then passes the state, type and id to
 * onModelViewItemSelected if set.
 */
using UnityEngine;

public class ModelViewCheckItem : MonoBehaviour {

    public delegate void OnModelViewItemSelected(bool selected_, ModelViewType type_, int id_);

    [HideInInspector]
    public ModelViewType modelType;
    [HideInInspector]
    public int id;
    public OnModelViewItemSelected onModelViewItemSelected;

    void OnActivate(bool status)
    {
        ChangeStatus(status);

        if (onModelViewItemSelected != null)
        {
            onModelViewItemSelected(status, modelType, id);
        }
    }

    void ChangeStatus(bool status)
    {
        UILabel label = GetComponentInChildren<UILabel>();
        if (status)
        {
            label.color = Color.blue;
        }
        else
        {
            label.color = Color.white;
        }
    }
}
