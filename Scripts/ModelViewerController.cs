/*
 * Drives a model viewer screen. OnMonsterSelected and OnNpcSelected rebuild a left-hand grid of
 * checkbox items, one for each pet or NPC whose prefab file exists, and each item reports its
 * selection back through ModelViewCheckItem. A selected item replaces the single displayed model,
 * mCreatedObject, with a new instance of that prefab under _contentTrans, styled with the look,
 * shader and shadow helpers. The grid is laid out again in the LateUpdate after each rebuild, and
 * the displayed model is destroyed when the list changes or the controller goes away.
 */
using UnityEngine;
using System.Collections.Generic;

using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.pet.data;

public class ModelViewerController : UIViewController
{
    public GameObject _leftGridObject;
    public Transform _leftRadioGroupTrans;
    public Transform _contentTrans;
    public UIFont _font;

    private GameObject mCreatedObject;
    private bool mLeftPressing;
    private bool mRightPressing;

    private bool mChanged;

    protected override void Init()
    {
        base.Init();
        
        GameDebuger.Log( "Model Viewer Controller Init" );
    }
    
    void OnDestroy()
    {
        // Clean prefab object which createed before.
        ClearPreviousObject();
    }
    
    void OnMonsterSelected()
    {
        ClearAllItems();
        ClearPreviousObject();
        
        // Only pets whose prefab file is found get an item, so the list can be shorter than the
        // data.
        List<Pet> petArray = DataCache.getArrayByClsWithoutSort<Pet>();
        foreach( Pet pet in petArray )
        {
            string path = Utility.GetPetPrefabPath( pet.style );
            if( Utility.IsFileExit( path, "prefab" ))
            {
                CreatePetItem( pet.id, pet.name );
            }
        }

        UIGrid grid = _leftGridObject.GetComponent<UIGrid>();
        grid.sorted = true;
        grid.Reposition();
        
        // Requests one more sort and layout in LateUpdate.
        mChanged = true;
    }
    
    void OnNpcSelected()
    {
        Dictionary<int, Npc> npcDict = DataCache.getDicByCls<Npc>();
        
        ClearAllItems();
        ClearPreviousObject();
        
        // With no NPC data the old items and model are still cleared, but nothing is added or laid
        // out.
        if( npcDict != null )
        {
            foreach( KeyValuePair< int, Npc > kvp in npcDict )
            {
                string path = Utility.GetCharacterPrefabPathWithoutDefault( kvp.Value.style );
                if( Utility.IsFileExit( path, "prefab" ))
                {
                    Npc npc = kvp.Value;

                    CreateNpcItem( npc.id, npc.name );
                }
            }
            
            UIGrid grid = _leftGridObject.GetComponent<UIGrid>();
            grid.sorted = true;
            grid.Reposition();
            
            mChanged = true;
        }
    }

    void LateUpdate()
    {
        // Re-sorts and lays out once in the LateUpdate after a rebuild, then clears the flag so
        // later frames skip it.
        if (mChanged)
        {
            mChanged = false;
            
            UIGrid grid = _leftGridObject.GetComponent<UIGrid>();
            grid.sorted = true;
            grid.Reposition();
        }
    }

    void OnNpcPlotSelected()
    {

    }
    
    #region Private Methods
    
    void ClearAllItems()
    {
        if (_leftGridObject != null)
        {
            Utility.removeGameObjectChildren( _leftGridObject );
        }
    }
    
    void CreateNpcItem( int id_, string name_ )
    {
        GameObject item = CreateCheckItem( id_, name_, ModelViewType.Npc );
        Transform parentTrans = _leftGridObject.transform;
        Transform itemTrans = item.transform;
        // After parenting, position, rotation and scale are reset and the grid's layer copied, so
        // the item sits and renders like the grid's other children.
        itemTrans.parent = parentTrans;
        itemTrans.localPosition = Vector3.zero;
        itemTrans.localRotation = Quaternion.identity;
        itemTrans.localScale = Vector3.one;
        item.layer = _leftGridObject.layer;
    }
    
    void CreatePetItem( int id_, string name_ )
    {
        GameObject item = CreateCheckItem( id_, name_, ModelViewType.Monster );
        Transform parentTrans = _leftGridObject.transform;
        Transform itemTrans = item.transform;
        itemTrans.parent = parentTrans;
        itemTrans.localPosition = Vector3.zero;
        itemTrans.localRotation = Quaternion.identity;
        itemTrans.localScale = Vector3.one;
        item.layer = _leftGridObject.layer;
    }

    GameObject CreateCheckItem( int id_, string name_, ModelViewType type_ )
    {
        // The id padded to ten digits makes the grid's name sort follow numeric order: id 42
        // becomes 0000000042 and sorts before 0000000105, whereas plain 42 would sort after 105.
        string objName = id_.ToString();
        objName = objName.PadLeft( 10, '0' );
        
        GameObject obj = new GameObject( objName );
        
        UILabel label = NGUITools.AddWidget<UILabel>( obj );
        label.font = _font;
        GameDebuger.Log("ID = " + id_);
        label.text = string.Format( "{0} {1}", id_, name_);
        label.cachedTransform.localScale = new Vector3( 20, 20, 1 );
        
        // The radio group root keeps only one item checked, and OnActivate on this object reaches
        // ModelViewCheckItem, which forwards to OnModelViewItemSelected.
        UICheckbox item = obj.AddComponent<UICheckbox>();
        item.startsChecked = false;
        item.eventReceiver = obj;
        item.functionName = "OnActivate";
        item.radioButtonRoot = _leftRadioGroupTrans;
        
        ModelViewCheckItem checkItem = obj.AddComponent<ModelViewCheckItem>();
        checkItem.id = id_;
        checkItem.modelType = type_;
        checkItem.onModelViewItemSelected = OnModelViewItemSelected;
        
        obj.AddComponent<UIDragPanelContents>();
        
        NGUITools.AddWidgetCollider( obj );
        
        // Any UIPanel on the item is removed at once so it has no panel of its own.
        UIPanel panel = obj.GetComponent<UIPanel>();
        if( panel != null )
        {
            DestroyImmediate( panel );
        }
        
        return obj;
    }

    void ClearPreviousObject()
    {
        // Acts only when a model exists; after destroying it, unused assets are unloaded so the
        // old model's resources can be released.
        if( mCreatedObject != null )
        {
            DestroyImmediate( mCreatedObject );
            mCreatedObject = null;

            Resources.UnloadUnusedAssets();
        }
    }
    
    void OnModelViewItemSelected( bool selected_, ModelViewType type_, int id_ )
    {
        // Deselect events are ignored, and each selection replaces the previous model.
        if( !selected_ )
            return;
        
        ClearPreviousObject();
        
        switch( type_ )
        {
        case ModelViewType.Monster:
            GameDebuger.Log( "Monster!!!" );
            // Assumes the id is present in the Pet data, since items are built from that data.
            Pet petData = DataCache.getDtoByCls<Pet>( id_ );
            GameObject petPrefab= Utility.GetCharacterPrefabObj( petData.style ) as GameObject;
            mCreatedObject = CreateInstance( petPrefab, 1.0f );
            AppUtils.SetPetLook( mCreatedObject, petData.id, false, true, true );
            Utility.SetPetShader( mCreatedObject, true );
            Utility.SetPetShadow(mCreatedObject, null, 0.5f);
            break;
        case ModelViewType.Npc:
        {
            GameDebuger.Log( "Npc" );
            Npc npcData = DataCache.getDtoByCls<Npc>( id_ );

            UnityEngine.Object obj = Utility.GetCharacterPrefabObj(npcData.style);
            GameObject npcPrefab = obj as GameObject;

            mCreatedObject = CreateInstance( npcPrefab, 1.0f );
            AppUtils.SetNpcLook( mCreatedObject, npcData.style );
            Utility.SetPetShader( mCreatedObject, true );
            Utility.SetPetShadow( mCreatedObject, null, 0.5f );
        }
            break;
        }
        
    }
    
    void OnLeftButtonPressed()
    {
        // Pressing one side clears the other flag, so at most one direction is marked pressed.
        mLeftPressing = true;
        mRightPressing = false;
    }
    
    void OnLeftButtonRelease() 
    {
        mLeftPressing = false;
    }
    
    void OnRightButtonPressed()
    {
        mRightPressing = true;
        mLeftPressing = false;
    }
    
    void OnRightButtonRelease()
    {
        mRightPressing = false;
    }
    
    void OnCloseButtonClicked()
    {
        ProxyModelViewerModule.Close();
    }
    
    float GetScaleByPopulation( int population_ )
    {
        // Example: population 2 gives 50; any value outside 1 to 3 gives 1.
        switch( population_ )
        {
        case 1:
            return 100;
        case 2:
            return 50;
        case 3:
            return 20;
        default:
            return 1;
        }
    }
    
    #endregion
    
    GameObject CreateInstance( GameObject prefab, float scale )
    {
        GameObject obj = Instantiate( prefab ) as GameObject;
        // DontSave keeps the instance out of saved scenes.
        obj.hideFlags = HideFlags.DontSave;
        Transform trans = obj.transform;
        trans.parent = _contentTrans;
        
        // Parented first, then placed at the local origin of _contentTrans and scaled evenly on
        // all axes.
        Vector3 pos = trans.localPosition;
        pos.x = 0;
        pos.y = 0;
        pos.z = 0;
        trans.localPosition = pos;
        trans.localScale = new Vector3( scale, scale, scale );
        
        return obj;
    }

}
