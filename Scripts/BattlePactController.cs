/*
 * Shows the player's pact as current over a configured maximum, refreshed on every wealth change
 * event from Start until OnDestroy.
 */
using com.obrevel.xy.modules.player.dto;
using UnityEngine;

public class BattlePactController : MonoBehaviour
{
    public UILabel pactLabel;

    void Start()
    {
        PlayerModel.Instance.OnWealthChanged += OnWealthChanged;

        OnWealthChanged(PlayerModel.Instance.GetWealth());
    }

    void OnDestroy()
    {
        PlayerModel.Instance.OnWealthChanged -= OnWealthChanged;
    }
    
    private void OnWealthChanged(WealthNotify notify)
    {
        UpdatePact(notify.pact, AppUtils.GetStaticConfigValue(1367, 0));
    }

    public void UpdatePact(int current, int max)
    {
        pactLabel.text = current + "/" + max;

    }

}
