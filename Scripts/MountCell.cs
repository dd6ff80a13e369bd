/*
 * Displays one mount slot. setData stores the mount data and its lock and selection state, tints
 * the icon and shows the selection sprite. Clicks only select a cell that is unlocked and not
 * already selected.
 */
using UnityEngine;
using com.obrevel.xy.modules.mount.data;

public class MountCell : MonoBehaviour {
	public UIFilledSprite selecteSprite = null;
	public UISprite mountIcon = null;
	
	private MountMould _data;
	private MountContent _content;
	private bool _unLock;
	private bool _isSelect;

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void setData(MountMould data,MountContent content, bool unlock, bool isSelect)
	{
		_data = data;
		_content = content;
		_unLock = unlock;
		_isSelect = isSelect;

		// Unlocked icons keep full colour, while locked icons are darkened to a grey of 69/255 on
		// each channel.
		if(_unLock)
			mountIcon.color = new Color(1.0f,1.0f,1.0f);
		else
			mountIcon.color = new Color(69/255.0f,  69/255.0f,  69/255.0f);
		//主要时为了显示该坐骑的状态
		selecteSprite.enabled = isSelect;
	}
	
	public MountMould getData()
	{
		return _data;
	}
	
	
	//状态管理--------------------------------------------------------------
	public void SetSelect (bool b){
		_isSelect = b;
		selecteSprite.enabled = _isSelect;
	}
	
	public void OnClick ()
	{
		if(!_unLock) return;
		else if(_isSelect) return;
		else SetSelect(true);
	}
	
}
