/*
 * Writes the current turn number as text into the assigned label.
 */
using UnityEngine;

public class BattleTurnController : MonoBehaviour {
    public UILabel turnLabel;

    public void UpdateTurn(int currentTurn, int maxTurn)
    {
        turnLabel.text = currentTurn.ToString();
    }
}
