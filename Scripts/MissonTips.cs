using UnityEngine;

/// <summary>
/// A tip over the screen for a mission accepted (type 0) or completed (type 3), or a plain
/// green or red backed text. It goes by itself after SHOW_SECONDS, which frees its slot in
/// ProxyQuestionModule.
/// </summary>
public class MissonTips : MonoBehaviour
{
    private const float SHOW_SECONDS = 3f;

    public UILabel tipsLabel;
    public GameObject acceptMark;
    public GameObject completeMark;
    public GameObject skillMark;
    public GameObject greenBg;
    public GameObject redBg;

    private float _time;

    public void SetTips(string tips, int type, bool isSkill)
    {
        Show(tips);
        SetActive(acceptMark, type == 0);
        SetActive(completeMark, type == 3);
        SetActive(skillMark, isSkill);
        SetActive(greenBg, true);
        SetActive(redBg, false);
    }

    public void SetGreenBgTips(string tips)
    {
        Show(tips);
        SetActive(greenBg, true);
        SetActive(redBg, false);
    }

    public void SetRedBgTips(string tips)
    {
        Show(tips);
        SetActive(greenBg, false);
        SetActive(redBg, true);
    }

    void Update()
    {
        _time += Time.deltaTime;
        if (_time >= SHOW_SECONDS)
        {
            NGUITools.Destroy(gameObject);
        }
    }

    private void Show(string tips)
    {
        _time = 0f;
        tipsLabel.text = tips;
        SetActive(acceptMark, false);
        SetActive(completeMark, false);
        SetActive(skillMark, false);
    }

    private static void SetActive(GameObject go, bool active)
    {
        if (go != null)
        {
            go.SetActive(active);
        }
    }
}
