using UnityEngine;

public class UIFunObject : MonoBehaviour {
	
	public UILabel label;
	public UISprite bg;
	public new UIFilledSprite name;
	public GameObject go;
	
	private string _type;//occupation or pet or attr or ChenghaoAndSpell or HeChangZhiHu or Mail or Exchange
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void Init(string type)
	{
		label.text = "";
		name.spriteName = type;
		_type = type;
	}
	
	public string getType()
	{
		return _type;
	}
	
	/// <summary>
	/// Duration 0 applies the scale at once; deselected buttons are scaled to 0.8 and dimmed.
	/// </summary>
	public void setSelect(bool b)
	{
		if (b)
		{
			iTween.ScaleTo(go, new Vector3(1f, 1f, 1f), 0f);
			bg.color = new Color(1f, 1f, 1f);
			name.color = new Color(1f, 1f, 1f);
		}
		else
		{
			iTween.ScaleTo(go, new Vector3(0.8f, 0.8f,0.8f), 0f);
			bg.color = new Color(0.27058825f, 0.27058825f, 0.27058825f);
			name.color = new Color(0.27058825f, 0.27058825f, 0.27058825f);
		}
	}
}
