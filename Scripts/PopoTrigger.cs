using UnityEngine;

/// <summary>
/// The speech bubble of an npc: when the hero comes within the npc's radius, the npc's popoMsg
/// shows above it (after popoDelay seconds, for popoStayTime seconds); leaving the radius ends it.
/// </summary>
public class PopoTrigger : MonoBehaviour
{
	/// <summary>Off while a battle, a story or a dialogue is on screen.</summary>
	public static bool CanShowPopo = true;

	private const float DEFAULT_RADIUS = 5f;
	private const float DEFAULT_STAY = 3f;

	public Transform unitGameObjectTrans;
	public Transform heroPlayerTrans;
	public NpcConfigInfo npcConfigInfo;

	private bool _inside;
	private float _showAt = -1f;
	private HUDText _text;

	void Update()
	{
		if (unitGameObjectTrans == null || heroPlayerTrans == null || npcConfigInfo == null)
		{
			return;
		}
		float radius = npcConfigInfo.toRadius > 0 ? npcConfigInfo.toRadius : DEFAULT_RADIUS;
		Vector3 d = heroPlayerTrans.position - unitGameObjectTrans.position;
		bool inside = d.x * d.x + d.z * d.z <= radius * radius;
		if (inside && !_inside)
		{
			OnPopEnter();
		}
		else if (!inside && _inside)
		{
			OnPopExit();
		}
		if (_showAt >= 0f && Time.time >= _showAt)
		{
			_showAt = -1f;
			ShowPopo();
		}
	}

	private void OnPopEnter()
	{
		_inside = true;
		if (CanShowPopo && !string.IsNullOrEmpty(npcConfigInfo.popoMsg))
		{
			_showAt = Time.time + npcConfigInfo.popoDelay;
		}
	}

	private void ShowPopo()
	{
		if (!CanShowPopo)
		{
			return;
		}
		if (_text == null)
		{
			_text = AppUtils.GetComponent<HUDText>(unitGameObjectTrans.gameObject);
		}
		float stay = npcConfigInfo.popoStayTime > 0 ? npcConfigInfo.popoStayTime : DEFAULT_STAY;
		_text.Add(I18nMessagesManager.gettext(npcConfigInfo.popoMsg), Color.white, stay);
	}

	/// <summary>The hero left (or the npc goes away): a bubble not yet shown is dropped.</summary>
	public void OnPopExit()
	{
		_inside = false;
		_showAt = -1f;
	}
}
