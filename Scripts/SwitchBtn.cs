/*
 * Two-state switch that shows one of two backgrounds and slides the knob sprite to x=-37 when on
 * or x=37 when off; _isOpen holds the state.
 */
using UnityEngine;

public class SwitchBtn : MonoBehaviour {
    public GameObject closeBg;
    public GameObject openBg;
    public UISprite switchSprite;

    private bool _isOpen;

    void Start()
    {

    }

    void Update()
    {
    }

    /// <summary>
    /// Stores the state and redraws the visuals even when the state is unchanged.
    /// </summary>
    public void setState(bool b)
    {
        _isOpen = b;
        if (_isOpen)
        {
            open();
        }
        else
        {
            close();
        }
    }

    public bool isOpen()
    {
        return _isOpen;
    }

    void close()
    {
        closeBg.SetActive(true);
        openBg.SetActive(false);
        switchSprite.transform.localPosition = new Vector3(37,0.5f);
    }

    void open()
    {
        closeBg.SetActive(false);
        openBg.SetActive(true);
        switchSprite.transform.localPosition = new Vector3(-37, 0.5f);
    }

    /// <summary>
    /// Flips the current state, so an open switch closes and its knob moves to x=37.
    /// </summary>
    public void changeState()
    {
        setState(!_isOpen);
    }
}
