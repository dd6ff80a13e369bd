using UnityEngine;

/// <summary>
/// One day of the sign-in calendar: its day number, the yuanbao or goods icon of its reward, the
/// signed and made-up (re-signed) marks, the selection frame and the "today" mark. A click
/// selects the day in the sign board.
/// </summary>
public class SignDayItem : MonoBehaviour
{
    public UILabel dayLbl;
    public GameObject yuanbao;
    public GameObject goods;
    public GameObject curShow;
    public GameObject signedSprite;
    public GameObject reSignSprite;
    public GameObject selectSprite;

    public SignBoardInfo signBoardInfo;
    public int day;
    public bool isSigned = false;

    public void SetSignBoarded(bool signed)
    {
        isSigned = signed;
        SetActive(signedSprite, signed);
    }

    public void SetReSignSprite(bool reSigned)
    {
        SetActive(reSignSprite, reSigned);
    }

    public void SelectItem(bool select)
    {
        SetActive(selectSprite, select);
    }

    void OnClick()
    {
        if (signBoardInfo != null)
        {
            signBoardInfo.SetSignDayItem(this);
        }
    }

    private static void SetActive(GameObject go, bool active)
    {
        if (go != null)
        {
            go.SetActive(active);
        }
    }
}
