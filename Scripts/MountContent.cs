/*
 * Tab view for the mount page. On Awake it spawns the mount cell prefab from the resource pool and
 * keeps it in mMountCellPrefab.
 */
using UnityEngine;
using System.Collections.Generic;
using com.obrevel.xy.modules.mount.data;

public class MountContent : BaseTabContentView {

	GameObject mMountCellPrefab;
	public UISprite MountIcon;
	public UILabel NameLabel;
	public UILabel MoveLabel;
	public UILabel InfoLabel;
	public UIGrid RightButton;
	public UILabel OnOffLabel;

	public UISlicedSprite mountExpBarSprite;
	public UILabel mountExpLal;

	public UITable mountsPanel;
	private UIDraggablePanel _dragPanel;
	
	private bool _noMountSetView = false;

	List<MountCell> _cells = new List<MountCell>();
	
	void Awake()
	{
		mMountCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPlayerContent/Mount/MountCellPrefab") as GameObject;
	}

	public override void Destroy() {
		// Destroy is overridden to remove the whole view GameObject through NGUI, not just this
		// component.
		NGUITools.Destroy (this.gameObject);
	}
}
