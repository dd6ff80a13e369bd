/*
 * When the checkbox turns on, sends methodName to target with modelType as the argument; turning
 * off, or a missing target or method name, does nothing.
 */
using UnityEngine;

public class ModelViewerCheckbox : MonoBehaviour
{
    public ModelViewType modelType;
    public GameObject target;
    public string methodName;

    void OnCheckboxSelected( bool selected_ )
    {
        if( !selected_ )
            return;
        
        if( target != null && !string.IsNullOrEmpty( methodName ) )
        {
            target.SendMessage( methodName, modelType, SendMessageOptions.DontRequireReceiver );
        }
    }
}
