/*
 * Handles a copy-pass notification by setting CopyModel.isCopyPassed to true before calling
 * UpdateCopyIsPass, so the flag is already set when that method runs.
 */
using com.obrevel.xy.modules.copy.dto;
using System;
using UnityEngine;

/// <summary>
/// 通知:副本通关
/// </summary>
public class CopyPassNotifyListener : BaseDtoListener
{
    public CopyPassNotifyListener() { }

    protected override Type getDtoClass()
    {
        return typeof(CopyPassNotify);
    }
    public override void process(object dto)
    {

        CopyPassNotify notify = dto as CopyPassNotify;
        CopyModel.Instance.isCopyPassed = true;
        CopyModel.Instance.UpdateCopyIsPass(notify);
    }
}
