/*
 * Base for activity tab contents: InitView and UpDateView do nothing unless overridden, and
 * Destroy removes the view's GameObject through NGUITools.
 */
using UnityEngine;
using com.obrevel.xy.modules.receive.dto;
using System.Collections.Generic;

public class BaseActivitesTabContentView : MonoBehaviour
{
    public virtual void InitView(ActivityLogicTypeVO logicType, System.Collections.Generic.List<com.obrevel.xy.modules.receive.dto.ActivityDto> activities) { 

    }

    public virtual void UpDateView() { 

    }

    public virtual void Destroy()
    {
        NGUITools.Destroy(gameObject);
    }
}
