/*
 * Collects completion callbacks, and once Wait is called, polls each frame until
 * MapAreasDataController stops checking, then runs and drops them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MapAreasCom : MonoBehaviour
{
    private Action _finish;

    public void AddWaitHandle(Action finishCallBack)
    {
        _finish += finishCallBack;
    }

    public void Wait()
    {
        StartCoroutine(_WaitFinish());
    }

    private IEnumerator _WaitFinish()
    {
        while (MapAreasDataController.Instance.isChecking)
        {
            yield return null;
        }

        if (_finish != null)
        {
            _finish();
        }
        // Cleared so a later Wait does not rerun callbacks that already fired.
        _finish = null;
    }
}
