/*
 * Plays a full-screen wipe: the sprite is parked just off the left edge and stretched taller than
 * the screen. Its x scale then grows to screen width plus 300 over 0.25 seconds, after which
 * backDestroy runs.
 */
using UnityEngine;

public class BattleReportTransition:MonoBehaviour
{
    public UISprite transitionSprite;

    public void Dotransition(UITweener.OnFinished backDestroy)
    {
        if (transitionSprite != null)
        {

            transitionSprite.transform.localPosition = new Vector3(-(Screen.width / 2 + 150)
                , transitionSprite.transform.localPosition.y, 0);
            transitionSprite.transform.localScale = new Vector3(transitionSprite.transform.localScale.x, Screen.height + 100, 1);

            var temp = TweenScale.Begin(transitionSprite.gameObject, 0.25f, new Vector3(Screen.width + 300, transitionSprite.transform.localScale.y, 1));
            temp.onFinished += backDestroy;
        }
    }
}
