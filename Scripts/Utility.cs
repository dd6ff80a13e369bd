/*
 * Static helpers for scene objects, character model prefab paths, tooltips, shadows and material
 * swaps, colour parsing, file and compressed-JSON input and output, and sound configuration
 * conversion. The class keeps no instance state; its static fields are a float constant, the style
 * substrings that choose model folders, and a flag that picks the pet folder layout. Character
 * model lookup runs from GetCharacterObj or GetCharacterPrefabObj through GetCharacterPrefabPath
 * to GetPetPrefabPath, and falls back to a fixed pet model. The sound methods come in matched
 * pairs: each Deserialize step reads the keys its Serialize counterpart writes, so a key renamed
 * on one side must be renamed on the other.
 */
using com.obrevel.xy.modules.player.data;
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.game.data;
using System.Text;



public class Utility
{
	public Utility ()
	{
	}

    /// <summary>
    /// Reciprocal of 30 worked out once as a float, about 0.0333, so callers can multiply instead
    /// of dividing.
    /// </summary>
    public static readonly float ONE_DIVID_30 = 1 / 30.0f;
    /// <summary>
    /// Style names are matched against these by substring, not by equality, so "npc_common_3"
    /// counts as a common NPC. The order of the checks in GetCharacterPrefabPath decides which
    /// folder wins when a name contains more than one of them.
    /// </summary>
    private static string STYLE_TYPE_COMMON = "common";
    private static string STYLE_TYPE_PLOT = "plot";//剧情对白NPC
    private static string STYLE_TYPE_PET = "pet";
    /// <summary>
    /// While this is true, as it is initialised, GetPetPrefabPath builds paths under the
    /// ArtResources Pet folder. The other branch is reached only if the field is changed.
    /// </summary>
    private static bool USE_NEW_PET_PATH = true;

    /// <summary>
    /// Looks up the skill configuration for a pet and skill pair and returns its attack or injure
    /// node list. It returns null when no configuration exists or when nodeType is any string other
    /// than exactly "attack" or "injure".
    /// </summary>
    public static List<BaseActionNode> GetActionNode(int petID,int skillID,string nodeType)
    {
        BattleConfigManager mngr = BattleConfigManager.Instance;
        SkillConfigInfo info = mngr.getSkillConfigInfo(petID, skillID);
        if (info == null)
            return null;
        if (nodeType == "attack")
            return info.getAttackNodes();
        else if (nodeType == "injure")
            return info.getInjureNodes();
        return null;
    }

    /// <summary>
    /// Reparents an existing object and resets its local transform. Assigning parent keeps the
    /// world pose, so position, rotation and scale are overwritten afterwards to place the child at
    /// the given offset with no rotation and unit scale. Only the child's own layer is copied, not
    /// its descendants' layers. A null child returns null, but parent must be non-null because
    /// parent.transform is read without a check.
    /// </summary>
    public static GameObject ResetObjectAsChild(GameObject parent, GameObject child, float localX = 0f, float localY = 0f, float localZ = 0f)
    {
        if (child == null)
            return null;

        Transform t = child.transform;
        t.parent = parent.transform;
        t.localPosition = new Vector3(localX, localY, localZ);
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        child.layer = parent.layer;
        return child;
    }


    /// <summary>
    /// Clones the prefab, then attaches the clone with the same local reset as ResetObjectAsChild.
    /// A null clone or null parent logs the failure and returns null.
    /// </summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab, float localX = 0f, float localY = 0f, float localZ = 0f)
    {
        GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
        if (go == null || parent == null)
        {
            GameDebuger.Log("Instantiate Failed", true);
            return null;
        }
        Transform t = go.transform;
        t.parent = parent.transform;
        t.localPosition = new Vector3(localX, localY, localZ);
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        go.layer = parent.layer;
        return go;
    }

    /// <summary>
    /// Like AddChild, but takes an object that already exists instead of cloning a prefab. A null
    /// object or null parent is logged and null is returned.
    /// </summary>
    public static GameObject AddPoolChild(GameObject parent, GameObject go, float localX = 0f, float localY = 0f, float localZ = 0f)
    {
        if (go == null || parent == null)
        {
            GameDebuger.Log("AddPoolChild Failed", true);
            return null;
        }
        Transform t = go.transform;
        t.parent = parent.transform;
        t.localPosition = new Vector3(localX, localY, localZ);
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        go.layer = parent.layer;
        return go;
    }

    static public void removeGameObjectChildren(GameObject go)
    {
        Transform t = go.transform;
        // Object.Destroy is deferred until the end of the frame, so the children stay in the
        // transform while this loop runs and enumerating them while destroying them does not skip
        // any.
        foreach (Transform be1 in t)
        {
            UnityEngine.Object.Destroy(be1.gameObject);
        }
    }

    //清楚指定对象的FollowTrail组件
    static public void RemoveFollowTrail(GameObject go)
    {
        if (go == null)
            return;

        // Only the first FollowTrail on the object is handled. Dispose runs before Destroy so the
        // component can release what it holds while it still exists.
        FollowTrail foll = go.GetComponent<FollowTrail>();
        if (foll != null)
        {
            foll.Dispose();
            UnityEngine.Object.Destroy(foll);
        }
    }

    /// <summary>
    /// Finds a scene object by name and, when childPath is given, resolves that relative path under
    /// it, for example "Root" with "Panel/Button". GameObject.Find only sees active objects, and
    /// either lookup failing returns null.
    /// </summary>
    static public GameObject GetGameObjectWithNameLink(String firstName, string childPath = null)
    {
        GameObject go = GameObject.Find(firstName);
        if (go == null)
            return null;

        if (childPath != null)
        {
            Transform t = go.transform.Find(childPath);
            if (t == null)
                return null;
            return t.gameObject;
        }

        return go;
    }

    /// <summary>
    /// Loads the prefab at path and returns a fresh instance, or logs and returns null when the
    /// asset cannot be loaded.
    /// </summary>
    static public GameObject GetGameObject(string path)
    {
        UnityEngine.Object b = ResourceLoader.Load(path, "prefab", false);
        if (b != null)
        {
            GameObject object2 = (GameObject)UnityEngine.Object.Instantiate(ResourceLoader.Load(path, "prefab", false));
            return object2;
        }
        else
        {
            GameDebuger.Log("can not find th gameobj from : " + path, true);
            return null;
        }
    }

    /// <summary>
    /// Spawns through the map unit pool using the path resolved from the style, so an unknown style
    /// still yields the default pet model path.
    /// </summary>
    static public GameObject GetCharacterObj(string style)
    {
        return MapUnitPoolManager.Instance.Spawn(GetCharacterPrefabPath(style));
    }

    /// <summary>
    /// Falls back in two stages: the asset at the resolved path, then the default pet_12 prefab if
    /// that load fails. The result is the loaded asset, not an instance.
    /// </summary>
    static public UnityEngine.Object GetCharacterPrefabObj(string style)
    {
        string path = GetCharacterPrefabPath(style);
        UnityEngine.Object obj = ResourceLoader.Load(path, "prefab", false);
        if (obj != null)
            return obj;

        //找不到模型 用默认模型
        return ResourceLoader.Load(GetDefaultPrefabPath(), "prefab", false);
    }

    /// <summary>
    /// Resolves a style string to a prefab path. Any suffix after '@' is dropped first. The checks
    /// run in a fixed order: Teleport anywhere in the name, the exact hero names, "common", "plot",
    /// and finally pets. For example "pet_5@idle" becomes "pet_5", matches none of the NPC cases,
    /// and resolves to ArtResources/Prefabs/Model/Character/Pet/pet_5. A null or empty style yields
    /// the default pet path.
    /// </summary>
    static public string GetCharacterPrefabPath(string style)
    {
        if (style != null && style.IndexOf('@') != -1)
        {
            style = style.Split('@')[0];
        }
        string path = null;
        if (!string.IsNullOrEmpty(style))
        {
            if (style.IndexOf("Teleport") != -1)
            {//传送阵
                path = "ArtResources/Prefabs/Model/Character/NPC/Other/" + style;
            }
            else if (style == "boy" || style == "girl")
            {
                path = AppUtils.GetHeroPrefabPath(style == "boy" ? 1 : 0);
            }
            else if (style.IndexOf(STYLE_TYPE_COMMON) != -1)
            {//NPC模型
                path = "ArtResources/Prefabs/Model/Character/NPC/Common/" + style;
            }
            else if (style.IndexOf(STYLE_TYPE_PLOT) != -1)
            {//剧情对白NPC
                path = "ArtResources/Prefabs/Model/Character/NPC/Plot/" + style;
            }
            else
            {//宠物
                path = GetPetPrefabPath(style);
            }
        }
        if (path != null)
            return path;
        //默认模型
        return GetDefaultPrefabPath();
    }

    /// <summary>
    /// Follows the same branches as GetCharacterPrefabPath, with three differences: it does not
    /// strip an '@' suffix, Teleport must be exactly "Teleport" or "Teleport2", and it returns null
    /// instead of the default path for a null or empty style.
    /// </summary>
    static public string GetCharacterPrefabPathWithoutDefault(string style)
    {
        string path = null;
        if (!string.IsNullOrEmpty(style))
        {
            if (style == "Teleport" || style == "Teleport2")
            {//传送阵
                path = "ArtResources/Prefabs/Model/Character/NPC/Other/" + style;
            }
            else if (style == "boy" || style == "girl")
            {
                path = AppUtils.GetHeroPrefabPath(style == "boy" ? 1 : 0);
            }
            else if (style.IndexOf(STYLE_TYPE_COMMON) != -1)
            {//NPC模型
                path = "ArtResources/Prefabs/Model/Character/NPC/Common/" + style;
            }
            else if (style.IndexOf(STYLE_TYPE_PLOT) != -1)
            {//剧情对白NPC
                path = "ArtResources/Prefabs/Model/Character/NPC/Plot/" + style;
            }
            else
            {//宠物
                path = GetPetPrefabPath(style);
            }
        }

        return path;
    }

    static public string GetDefaultPrefabPath()
    {
        return "ArtResources/Prefabs/Model/Character/Pet/pet_12";
    }

    /// <summary>
    /// A bare style gets the "pet_" prefix only when it doesn't already contain "pet", so "12"
    /// becomes Pet/pet_12 while "pet_12" is kept as is. stype must be non-null because IndexOf is
    /// called on it directly.
    /// </summary>
    static public string GetPetPrefabPath(string stype)
    {
        if (USE_NEW_PET_PATH)
        {
            if (stype.IndexOf(STYLE_TYPE_PET) == -1)
                stype = "pet_" + stype;

            return "ArtResources/Prefabs/Model/Character/Pet/" + stype;
        }
        else
        {
            return "ArtRes/pet/" + stype;
        }
    }


    /// <summary>
    /// Needs a non-empty skill list; otherwise it logs an error and stops. When an active object
    /// named SkillPanel exists, its selection controller receives the skills. Only skillList is
    /// read here.
    /// </summary>
    static public void ShowLeftPanelUI(List<Skill> skillList, string petName, List<GameAi> gameAi, MonsterController mc)
    {
        if (skillList == null || skillList.Count <= 0)
        {
            Debug.LogError("skillList == null || skillList.Count <= 0");
            return;
        }

        GameObject goLeft = GameObject.Find("SkillPanel");
        if (goLeft != null)
        {
            GameDebuger.Log("fine the leftPanel", true);
            goLeft.GetComponent<UISkillSelectionController>().SetupSkill(skillList);
        }
    }
    /// <summary>
    /// Requires an active "Anchor-Center" object and a loadable prefab. The prefab is instantiated
    /// under that anchor, and the new object's UIShowUp component is returned, which is null if the
    /// prefab has none.
    /// </summary>
    static public UIShowUp ShowUpUISprite(string prefabName)
    {

        GameObject go = GameObject.Find("Anchor-Center");
        if (go == null)
        {
            return null;
        }


        GameObject prefab = ResourceLoader.Load(prefabName, "prefab", false) as GameObject;
        if (prefab == null)
        {
            return null;
        }
        GameObject go2 = NGUITools.AddChild(go, prefab);

        if (go2 == null)
        {
            GameDebuger.Log("Instantiate " + prefab.name + "failed!!!", true);
            return null;
        }

        UIShowUp uiShowUp = go2.GetComponent<UIShowUp>();
        return uiShowUp;
    }

    /// <summary>
    /// Convenience overload that puts the parent name first and forwards to ShowMessageBox.
    /// </summary>
    static public void ShowMessageBoxAt(string parent, string message, string buttonLabel, float showTime = -1f)
    {
        ShowMessageBox(message, buttonLabel, showTime, parent);
    }

    /// <summary>
    /// Reuses an existing active TooltipPanel when there is one. Otherwise it spawns the tooltip
    /// prefab under the named parent, defaulting to "Anchor-Top-Left", scaled to 200 by 200 at the
    /// parent's origin. If the parent or the prefab is missing, nothing is shown.
    /// </summary>
    static public void ShowMessageBox(string message, string buttonLabel, float showTime = -1f, string parent = null)
    {
        GameObject go = GameObject.Find("TooltipPanel");
        if (go == null)
        {
            if (parent == null)
            {
                parent = "Anchor-Top-Left";
            }


            GameObject go1 = GameObject.Find(parent);
            if (go1 == null)
                return;

            GameObject prefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Tooltip/TooltipPanel") as GameObject;
            if (prefab == null)
                return;
            go = NGUITools.AddChild(go1, prefab);
            Transform trans = go.transform;
            trans.localScale = new Vector3(200, 200, 1);
            trans.localPosition = new Vector3(0, 0, 0);
        }

        // Instances normally carry a "(Clone)" suffix; renaming to the exact name lets the Find at
        // the top of this method reuse this panel on the next call instead of spawning another.
        go.name = "TooltipPanel";
        Tooltip ter = go.GetComponent<Tooltip>();
        if (ter == null)
            return;
        
        ter.SetText(message, buttonLabel, showTime);
    }

    /// <summary>
    /// The optimizer goes on the first Renderer found on the object or its active descendants.
    /// Calling this again adds a second component.
    /// </summary>
    static public void SetUnitAnimationOptimizer(GameObject go)
    {
        Renderer rd = go.GetComponentInChildren<Renderer>();
        if (rd != null)
        {
            rd.gameObject.AddComponent<UnitAnimationOptimizer>();
        }
    }

    static public void SetPetShader(GameObject go, bool updataEchoLoginShaders = true)
    {
    }

    static public void SetPetShader2(GameObject go, bool updataEchoLoginShaders = true)
    {
    }

    static private void SetMateralShader(Renderer[] meshRenderers, bool updataEchoLoginShaders = true, Shader shader = null)
    {
    }
    /// <summary>
    /// Applies the shaders only when the manager instance exists; otherwise it does nothing.
    /// </summary>
    static public void SetEchoLoginShaders()
    {
        EchoCoreManager echoCoreManager = EchoCoreManager.Instance;
        if (echoCoreManager != null)
            echoCoreManager.SetShaders();
    }

    // 在物体上查找(有子物体就递归)某个部位
    // go 物体
    // point 部位名称，如 Mount_Main
    static public Transform GetMountingPoint(GameObject go, string point)
    {
        // GetComponentsInChildren includes go itself and, by default, only active descendants. It
        // returns them in hierarchy order, so the first exact name match is returned.
        Transform[] trans = go.GetComponentsInChildren<Transform>();
        foreach (Transform tr in trans)
        {
            if (point == tr.gameObject.name)
                return tr;
        }

        return null;
    }

    /// <summary>
    /// Two modes. Without modelRoot, a simple projected shadow is configured on the Mount_Shadow
    /// point if the model has one, or on the model itself. With modelRoot, a shadow prefab is
    /// instantiated as a child and bound to that root.
    /// </summary>
    static public void SetPetShadow(GameObject go, Transform modelRoot = null, float girth = 0.5f)
    {
        if (modelRoot == null)
        {
            // 在宠物的阴影物体上查找
            Transform shadowObj = GetMountingPoint(go, "Mount_Shadow");
            FS_ShadowSimple fs;
            // 当前模型没有阴影物体
            if (shadowObj == null)
            {
                fs = AppUtils.GetComponent<FS_ShadowSimple>(go);
                // On the model root the shadow is allowed to rotate with it; on a Mount_Shadow
                // point, noRotation is set to true instead.
                fs.noRotation = false;
            }
            else
            {
                fs = AppUtils.GetComponent<FS_ShadowSimple>(shadowObj.gameObject);
                fs.noRotation = true;
            }
            fs.girth = girth;
            fs.shadowHoverHeight = 0.01f;

            fs.shadowMaterial = ResourceLoader.Load("Materials/ShadowMat", "mat", false) as Material;
            // Builds a one-bit mask from the Terrain layer index, so only terrain receives the
            // shadow. For example, layer 8 gives 1 << 8 = 256.
            fs.layerMask = (int)(1 << LayerMask.NameToLayer("Terrain"));

        }
        else
        {
            GameObject prefab = ResourceLoader.Load("ArtResources/Prefabs/Model/Character/Other/Shadow", "prefab", false) as GameObject;
            if (prefab == null)
                return;
            GameObject go2 = AddChild(go, prefab);
            // Lifts the shadow 0.01 above the parent's origin, the same hover height used in the
            // projected mode.
            go2.transform.localPosition = new Vector3(0f, 0.01f, 0f);
            if (modelRoot != null)
            {
                BattleShadow bat = go2.GetComponent<BattleShadow>();
                if (bat != null)
                    bat.Init(modelRoot);
            }
        }

    }


    // colorValue: RGBA值
    // return: Color
    static public Color GetColorFromInt(int colorValue)
    {
        // Reads the int as 0xRRGGBBAA. The & 0xff mask drops the sign bits that an arithmetic
        // shift brings in for values with the top bit set. For example 0x336699FF gives R 51/255 =
        // 0.2, G 0.4, B 0.6 and A 1.
        const float unit = 1.0f / 255;
        float R = ((colorValue >> 24) & 0xff) * unit;
        float G = ((colorValue >> 16) & 0xff) * unit;
        float B = ((colorValue >> 8) & 0xff) * unit;
        float A = (colorValue & 0xff) * unit;

        Color c = new Color(R, G, B, A);
        return c;
    }

    // colorValue: 16进制颜色，如FFFFFF
    // return: Color
    static public Color GetColorFromStr(string colorValue)
    {
        // Expects at least six hex digits with no leading '#'. Fewer characters make Substring
        // throw, and non-hex text makes int.Parse throw. Alpha is fixed at 1.
        if (string.IsNullOrEmpty(colorValue))
            return Color.white;

        // The components are stored as float so the divisions below are not integer divisions. For
        // example "FF8000" gives 255, 128 and 0, which becomes (1, 0.502, 0, 1).
        float R = int.Parse(colorValue.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
        float G = int.Parse(colorValue.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
        float B = int.Parse(colorValue.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
        return new Color(R / 255, G / 255, B / 255, 1);
    }

    // return: NULL 表示文件不存在
    static public byte[] GetFileBytes(string path)
    {
        // Reads the whole file in one call. Any exception, including a missing file, is logged and
        // turned into a null result.
        try
        {
            FileStream fstream = new FileStream(path, FileMode.Open);
            BinaryReader reader = new BinaryReader(fstream);
            byte[] result = reader.ReadBytes((int)fstream.Length);
            reader.Close();
            fstream.Close();
            return result;
        }
        catch (Exception e)
        {
            GameDebuger.Log(String.Format("Utility < {0} >", e.Message), true);
            return null;
        }
    }

    /// <summary>
    /// Loads a text asset and parses its content as a JSON object. With isUncompress, the raw bytes
    /// are decompressed and decoded as UTF-8 first; otherwise the asset's text is parsed directly.
    /// A missing asset, or JSON whose top level is not an object, returns null.
    /// </summary>
    static public Dictionary<string, object> GetJsonFile(string path, string extension = "txt", bool isUncompress = true)
    {
        TextAsset asset = ResourceLoader.Load(path, extension, false) as TextAsset;
        if (asset != null)
        {
            if (isUncompress)
            {
                byte[] dec_bytes = ZipLibUtils.Uncompress(asset.bytes);
                return MiniJSON.Json.Deserialize(Encoding.UTF8.GetString(dec_bytes)) as Dictionary<string, object>;
            }
            else
            {
                return MiniJSON.Json.Deserialize(asset.text) as Dictionary<string, object>;
            }
        }
        return null;
    }

    /// <summary>
    /// Byte-array form of the loader above. Pass the same isUncompress value that GetJsonData used
    /// for isCompress, so the bytes round-trip.
    /// </summary>
    public static Dictionary<string, object> GetJsonFile(byte[] bytes, bool isUncompress = true)
    {
        if (isUncompress)
        {
            byte[] dec_bytes = ZipLibUtils.Uncompress(bytes);
            return MiniJSON.Json.Deserialize(Encoding.UTF8.GetString(dec_bytes)) as Dictionary<string, object>;
        }
        else
        {
            return MiniJSON.Json.Deserialize(Encoding.UTF8.GetString(bytes)) as Dictionary<string, object>;
        }
    }

    /// <summary>
    /// Inverse of GetJsonFile(byte[]): serializes with MiniJSON, encodes as UTF-8, then compresses
    /// only when isCompress is set.
    /// </summary>
    public static byte[] GetJsonData(Dictionary<string, object> obj, bool isCompress = true)
    {
        string text = MiniJSON.Json.Serialize(obj);
        byte[] buff = System.Text.Encoding.UTF8.GetBytes(text);

        if (isCompress)
        {
            buff = ZipLibUtils.Compress(buff);
        }
        return buff;
    }

    /// <summary>
    /// Serializes in the same way as GetJsonData, but writes the bytes to savePath only when the
    /// serialized text is non-empty.
    /// </summary>
    static public void SaveJsonFile( Dictionary<string, object> obj, string savePath, bool isCompress = true )
    {
        string b = MiniJSON.Json.Serialize( obj );
        byte[] bytes = Encoding.UTF8.GetBytes(b);

        if ( isCompress )
        {
            bytes = ZipLibUtils.Compress( bytes );
        }

        if (b.Length > 0)
        {
            SaveFile(savePath, bytes);
        }
    }

    // 系统的文件写入函数，很适用于小文件（高效）
    static public void SaveFile(string savePath, byte[] buff)
    {
        //判断文件夹是否存在，如果不存在则自动生成
        string savePath1 = savePath.Substring(0, savePath.LastIndexOf("/"));
        // The folder is the text before the last '/', so savePath must contain a forward slash;
        // with none, LastIndexOf returns -1 and Substring throws before anything is written.
        if (Directory.Exists(savePath1) != true)
        {
            Directory.CreateDirectory(savePath1);
        }
        try
        {
            // FileMode.Create truncates an existing file. Write(byte[]) stores the raw bytes
            // without a length prefix, so the encoding passed to the writer has no effect on the
            // output.
            FileStream fstream = new FileStream(savePath, FileMode.Create);
            BinaryWriter bwriter = new BinaryWriter(fstream, Encoding.UTF8);
            bwriter.Write(buff);
            bwriter.Close();
            fstream.Close();
        }
        catch (System.IO.IOException e)
        {
            // Only IOException is caught here. Other exceptions, such as access being denied,
            // propagate to the caller.
            Debug.LogException(e);
        }
    }

    /// <summary>
    /// Checks for the asset through ResourceLoader, not the file system, with "prefab" as the
    /// default extension.
    /// </summary>
    static public bool IsFileExit(  string path, string extension = "prefab" )
	{
		return ResourceLoader.IsAssetExist( path, extension, false, true );
	}

    static public void PlayFile( string file)
    {
    }

    static public void PlayFile( string file, Vector3 position )
    {
    }


    /// <summary>
    /// Looks for the active instantiated exchange panel and sets it and the direct children of both
    /// panels to sh. Grandchildren are not touched. A null firstPanel stops the method before
    /// secondPanel is handled.
    /// </summary>
    static public void ShowOrHideChangePetPanel(bool sh, GameObject firstPanel, GameObject secondPanel)
    {
        GameObject go1 = GameObject.Find("ExchangePanel(Clone)");
        if (go1 == null)
        {
            return;
        }
        go1.SetActive(sh);
        if (firstPanel == null)
            return;
        Transform trans1 = firstPanel.transform;
        foreach (Transform child in trans1)
        {
            child.gameObject.SetActive(sh);
        }

        if (secondPanel == null)
            return;
        Transform trans2 = secondPanel.transform;
        foreach (Transform child in trans2)
        {
            child.gameObject.SetActive(sh);
        }
    }

    /// <summary>
    /// anchorRight must carry a PopupScript. It hides and moves first, then applies the three
    /// button visibility flags, and finally clears the skill selection if a skill object is given.
    /// </summary>
    static public void HideAllPanel(GameObject bt, GameObject anchorRight, bool showConsignmentButton, bool showTacticsButton, bool showEndButton, GameObject SkillObject)
    {

        //hide left panel first
        PopupScript ps = anchorRight.GetComponent<PopupScript>();
        ps.HideAndMove();
        ps.ShowConsignmentButton(showConsignmentButton);
        ps.ShowTacticsButton(showTacticsButton);
        ps.ShowEndButton(showEndButton);
        if (SkillObject != null)
        {
            UISkillSelectionController usel = SkillObject.GetComponent<UISkillSelectionController>();
            usel.DestroyAll();
        }
    }

    /// <summary>
    /// Battle variant of HideAllPanel. It hides and moves the popup and clears a UISelectSkillPanel
    /// instead of a UISkillSelectionController, with no button flags.
    /// </summary>
    static public void HideBattlePanel(GameObject bt, GameObject anchorRight, GameObject AIObject, GameObject SkillObject)
    {

        //hide left panel first
        PopupScript ps = anchorRight.GetComponent<PopupScript>();
        ps.HideAndMove();
        if (SkillObject != null)
        {
            UISelectSkillPanel usel = SkillObject.GetComponent<UISelectSkillPanel>();
            usel.DestroyAll();
        }
    }
    /// <summary>
    /// Searches for the transform itself first, then its direct children, then each child's subtree
    /// depth-first. Transform lookups include inactive children. For example, under root R with
    /// child A holding X, and a direct child B also named X, B is returned before the search
    /// descends into A.
    /// </summary>
    static public Transform GetChildTransform(Transform transform, string childName)
    {
        if (transform.name == childName)
        {
            return transform;
        }
        if (transform.childCount != 0)
        {
            Transform child = transform.FindChild(childName);
            if (child != null)
            {
                return child;
            }
            for (int i = 0; i < transform.childCount; i++)
            {
                child = GetChildTransform(transform.GetChild(i), childName);
                if (child != null)
                {
                    return child;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// An empty name defaults to the object's own name, so the target is a direct child named like
    /// its parent, such as pet_5 under pet_5. The result is the renderer's previous shared
    /// material, or null when the child, renderer or material is missing.
    /// </summary>
    public static Material ChangeMaterial(GameObject go, string name, string materialUrl)
    {
        if (go == null || string.IsNullOrEmpty(materialUrl))
        {
            Debug.LogError("go==null || materialUrl is Empty");
            return null;
        }

        string childName = string.IsNullOrEmpty(name) ? go.name : name;
        Transform childTransform = go.transform.FindChild(childName);
        if (childTransform == null)
        {
            Debug.LogError(string.Format("{0} is not in the gameObject.", childName));
            return null;
        }
        return ChangeSelfMaterial(childTransform, materialUrl);
    }

    /// <summary>
    /// Instantiates the loaded material so that later edits do not change the loaded asset, and
    /// keeps the source name instead of a "(Clone)" suffix. Only sharedMaterial, the first material
    /// slot, is swapped. The old material is returned so the caller can restore it.
    /// </summary>
    public static Material ChangeSelfMaterial(Transform trans, string materialUrl)
    {
        Renderer renderer = trans.GetComponent<Renderer>();
        if (renderer == null)
        {
            Debug.LogError("the gameObject has not a Renderer component.");
            return null;
        }

        Material source = ResourceLoader.Load(materialUrl, "mat", false) as Material;
        if(source==null)
        {
            GameDebuger.Log(string.Format("asset not found!,path:{0}", materialUrl), true);
            return null;
        }

        Material mat = UnityEngine.Object.Instantiate(source) as Material;
        mat.name = source.name;
        Material oldMat = renderer.sharedMaterial;
        renderer.sharedMaterial = mat;
        return oldMat;
    }

    /// <summary>
    /// Despite its name, this gets the material through a pool callback, so the swap happens
    /// whenever Spawn calls back. The renderer is captured in the closure. The pooled asset is tied
    /// to the pool type that is released on scene change.
    /// </summary>
    public static void ChangeSelfMaterialSync(Transform trans, string materialUrl)
    {
        Renderer childRenderer = trans.GetComponent<Renderer>();
        if (childRenderer == null)
        {
            Debug.LogError("the gameObject has not a Renderer component.");
            return;
        }

        ResourcePoolManager.Instance.Spawn(materialUrl, (obj) =>
        {
            if (obj == null)
            {
                return;
            }

            Material source = obj as Material;
            if (source == null)
            {
                GameDebuger.Log(string.Format("asset not found!,path:{0}", materialUrl), true);
                return;
            }
            Material mat = UnityEngine.Object.Instantiate(source) as Material;
            mat.name = source.name;
            // Assigns the clone through the per-renderer material property, then runs SetPetShader
            // on the renderer's object.
            childRenderer.material = mat;

            SetPetShader(childRenderer.gameObject, true);

            return;
        }, ResourcePoolManager.PoolType.DESTROY_CHANGE_SCENE);
    }

    // 改变切换宠物变身的材质
    // go: 模型挂点对象
    // materialUrl :材质路径
    public static Material ChangePetMaterial(GameObject go, string materialUrl)
    {
        return ChangeMaterial(go, null, materialUrl);
    }

    public static void clearNGUIContainer(Transform mTrans)
    {
        // Walks backwards so the remaining indices stay valid even if a destroy detaches its child
        // at once.
        int count = mTrans.childCount;
        for (int i = count - 1; i >= 0; i--)
        {
            Transform child = mTrans.GetChild(i);
            if (child != null)
            {
                NGUITools.Destroy(child.gameObject);
            }
        }
    }

    // 将宠物模型的Mount_Shadow挂点下移到宠物模型脚底
    public static void ResetPetMountRotation(GameObject go, Transform mountTransform)
    {
        // Only a Mount_Shadow point is adjusted. Reparenting it to the model root makes
        // localPosition relative to that root, so zeroing y drops the point to the root's height.
        // For example, local (0.1, 0.8, 0) becomes (0.1, 0, 0). It is then returned to its
        // original parent, keeping that world position, and its rotation relative to that parent
        // is reset.
        if (mountTransform.gameObject.name == "Mount_Shadow")
        {
            Transform parent = mountTransform.parent;
            mountTransform.parent = go.transform;
            mountTransform.localPosition = new Vector3(mountTransform.localPosition.x, 0, mountTransform.localPosition.z);
            mountTransform.parent = parent;
            mountTransform.localEulerAngles = Vector3.zero;
        }
    }

    /// <summary>
    /// Activates the object and every descendant, depth-first. CheckAtlasInGameObject relies on
    /// this because GetComponentsInChildren skips inactive objects by default.
    /// </summary>
    static public void ActivateAll(Transform t)
    {
        t.gameObject.SetActive(true);
        int n = t.childCount;
        for (int i = 0; i < n; ++i)
        {
            Transform child = t.GetChild(i);
            ActivateAll(child);
        }
    }
    /// <summary>
    /// Logs the hierarchy path of every UISprite under the named object that uses the given atlas
    /// name. As a side effect, it leaves the whole subtree active.
    /// </summary>
    static public void CheckAtlasInGameObject(string goName, string atlas)
    {
        GameObject go = GameObject.Find(goName);
        if (go != null)
        {
            ActivateAll(go.transform);
            UISprite[] arrUISprite = go.GetComponentsInChildren<UISprite>();
            foreach (UISprite uiSprite in arrUISprite)
            {
                if (uiSprite != null && uiSprite.atlas != null && uiSprite.atlas.name == atlas)
                {
                    GameDebuger.Log(atlas+" in "+NGUITools.GetHierarchy(uiSprite.gameObject), true);
                }
            }
        }else
        {
            GameDebuger.Log("cannot find goName at Scene", true);
        }
    }

    static public void DestroyUITexture(GameObject go)
    {
        if (go != null)
        {
            UITexture uiT = go.GetComponent<UITexture>();
            if (uiT != null)
            {
                Texture tex = uiT.mainTexture as Texture;
                // The widget's reference is cleared before the unload, so it no longer points at
                // the texture once the texture is unloaded.
                uiT.mainTexture = null;
                if (tex!=null)
                    Resources.UnloadAsset(tex);
            }
        }
    }
    /// <summary>
    /// 反序列化Json成SoundConfigData(新音效系统使用)
    /// </summary>
    /// <param name="jsonText_"></param>
    /// <returns></returns>
    public static SoundConfigData DeserializeToConfigData(string jsonText_)
    {
        Dictionary<string, object> allDict = MiniJSON.Json.Deserialize(jsonText_) as Dictionary<string, object>;
        if (allDict == null)
        {
            return null;
        }
        SoundConfigData result = new SoundConfigData();
        string key = null;
        //模型音效
		if (allDict.ContainsKey("modelSounds")) 
		{
			Dictionary<string ,object> modelSoundsDict = allDict["modelSounds"] as Dictionary<string ,object> ; 
			if (modelSoundsDict != null) 
			{
				result.modelSounds = new Dictionary<string, AnimationSoundConfigData>();
				foreach (KeyValuePair<string ,object> modelSoundInstance in modelSoundsDict)
				{
					key = modelSoundInstance.Key;
					AnimationSoundConfigData animationSoundConfigData = DeserializeToAnimationSoundConfigData(modelSoundInstance.Value as Dictionary<string ,object>);
					if(animationSoundConfigData != null)
					{
						result.modelSounds.Add(key,animationSoundConfigData);
					}
				}
			}
		}
        //特效音效
        if (allDict.ContainsKey("effectSounds"))
        {
            Dictionary<string, object> effectSoundsDict = allDict["effectSounds"] as Dictionary<string, object>;
            if (effectSoundsDict != null)
            {
                result.effectSounds = new Dictionary<string, EffectSoundConfigData>();
                foreach (KeyValuePair<string, object> effectSoundInstance in effectSoundsDict)
                {
                    key = effectSoundInstance.Key;
                    EffectSoundConfigData effectSoundConfigData = DeserializeToEffectSoundConfigData(effectSoundInstance.Value as Dictionary<string, object>);
                    if (effectSoundConfigData != null)
                    {
                        result.effectSounds.Add(key, effectSoundConfigData);
                    }
                }
            }
        }
        return result;
    }
    /// <summary>
    /// 反序列化Json成AnimationSoundConfigData(新音效系统使用)
    /// </summary>
    /// <param name="animationSoundJsonData_"></param>
    /// <returns></returns>
    private static AnimationSoundConfigData DeserializeToAnimationSoundConfigData(Dictionary<string, object> animationSoundJsonData_)
    {
        if (animationSoundJsonData_ == null)
        {
            return null;
        }
        AnimationSoundConfigData result = new AnimationSoundConfigData();
        //sourceID
		if(animationSoundJsonData_.ContainsKey("sourceID"))
		{
			result.sourceID = animationSoundJsonData_["sourceID"] as string;
		}
		//动作动画音效
		if(animationSoundJsonData_.ContainsKey("animationSoundDic"))
		{
			Dictionary<string,object> animationSoundDict = animationSoundJsonData_["animationSoundDic"] as Dictionary<string ,object>;
			if(animationSoundDict != null)
			{
				string key = null;
				result.animationSoundDic = new Dictionary<string, List<AudioInfo>>();
				foreach (KeyValuePair<string ,object >  animationSoundInstance in animationSoundDict)
				{
					key = animationSoundInstance.Key;
					List<AudioInfo> audioInfoList = DeserializeToAudioInfoList(animationSoundInstance.Value as List<object>);
					if(audioInfoList != null)
					{
						result.animationSoundDic.Add(key,audioInfoList);
					}
				}
			}
		}
        return result;
    }
    /// <summary>
    /// 反序列化Json成EffectSoundConfigData(新音效系统使用)
    /// </summary>
    /// <param name="effectSoundConfigData_"></param>
    /// <returns></returns>
    private static EffectSoundConfigData DeserializeToEffectSoundConfigData(Dictionary<string, object> effectSoundConfigData_)
    {
        if (effectSoundConfigData_ == null)
        {
            return null;
        }
        EffectSoundConfigData result = new EffectSoundConfigData();
        if (effectSoundConfigData_.ContainsKey("effect"))
        {
            result.effect = effectSoundConfigData_["effect"] as string;
        }
		if(effectSoundConfigData_.ContainsKey("audioInfoList"))
		{
			result.audioInfoList = DeserializeToAudioInfoList(effectSoundConfigData_["audioInfoList"] as List<object>);
		}
        return result;
    }
    /// <summary>
    /// 反序列化成List<AudioInfo>(新音效系统使用)
    /// </summary>
    /// <param name="list_"></param>
    /// <returns></returns>
    private static List<AudioInfo> DeserializeToAudioInfoList(List<object> list_)
    {
        if (list_ == null)
        {
            return null;
        }
        List<AudioInfo> result = new List<AudioInfo>();
        for (int i = 0, length = list_.Count; i < length; i++)
        {
            AudioInfo audioInfo = DeserializeToAudioInfo(list_[i] as Dictionary<string ,object>);
            if (audioInfo != null)
            {
                result.Add(audioInfo);
            }
        }
        return result;
    }
    /// <summary>
    /// 反序列化成AudioInfo(新音效系统使用)
    /// </summary>
    /// <param name="audioInfoDict_"></param>
    /// <returns></returns>
    private static AudioInfo DeserializeToAudioInfo(Dictionary<string, object> audioInfoDict_)
    {
        if (audioInfoDict_ == null)
        {
            return null;
        }
        AudioInfo result = new AudioInfo();
		if(audioInfoDict_.ContainsKey("audioType"))
		{
			result.audioType = (int)(long)audioInfoDict_["audioType"];
		}
		if(audioInfoDict_.ContainsKey("audioName"))
		{
			result.audioName = audioInfoDict_["audioName"] as string;
		}
		if(audioInfoDict_.ContainsKey("isLoop"))
		{
			result.isLoop = (bool)audioInfoDict_["isLoop"];
		}
		if(audioInfoDict_.ContainsKey("delayTime"))
		{
			// MiniJSON yields whole numbers as long and others as double, so every time field is
			// converted to double.
			result.delayTime = Convert.ToDouble(audioInfoDict_["delayTime"]);
		}
		if(audioInfoDict_.ContainsKey("stayTime"))
		{
			result.stayTime = Convert.ToDouble(audioInfoDict_["stayTime"]);
		}
        if (audioInfoDict_.ContainsKey("fadeInTime"))
        {
            result.fadeInTime = Convert.ToDouble(audioInfoDict_["fadeInTime"]);
        }
        if (audioInfoDict_.ContainsKey("fadeOutTime"))
        {
            result.fadeOutTime = Convert.ToDouble(audioInfoDict_["fadeOutTime"]);
        }
        return result;
    }
    /// <summary>
    /// 序列化SoundConfigData成Json字串(新音效系统使用)
    /// </summary>
    /// <param name="data_"></param>
    /// <returns></returns>
    public static string SerializeFromSoundConfigData(SoundConfigData data_)
    {
        if (data_ == null)
        {
            return null;
        }
        Dictionary<string, object> allDict = new Dictionary<string, object>();
        string key = null;
        //模型音效
        if (data_.modelSounds != null)
        {
            Dictionary<string, object> modelSoundsDict = new Dictionary<string, object>();
            allDict.Add("modelSounds", modelSoundsDict);
            foreach (KeyValuePair<string, AnimationSoundConfigData> animationSoundConfigDataIns in data_.modelSounds)
            {
                key = animationSoundConfigDataIns.Key;
                Dictionary<string, object> animationSoundConfigDataDictionary = SerializeFromAnimationSoundConfigData(animationSoundConfigDataIns.Value);
                if (animationSoundConfigDataDictionary != null)
                {
                    modelSoundsDict.Add(key, animationSoundConfigDataDictionary);
                }
            }
        }
        //特效音效
        if (data_.effectSounds != null)
        {
            Dictionary<string, object> effectSoundsDict = new Dictionary<string, object>();
            allDict.Add("effectSounds", effectSoundsDict);
            foreach (KeyValuePair<string, EffectSoundConfigData> effectSoundConfigDataIns in data_.effectSounds)
            {
                key = effectSoundConfigDataIns.Key;
                Dictionary<string, object> effectSoundConfigDataDictionary = SerializeFromEffectSoundConfigData(effectSoundConfigDataIns.Value);
                if (effectSoundConfigDataDictionary != null)
                {
                    effectSoundsDict.Add(key, effectSoundConfigDataDictionary);
                }
            }
        }
        string jsonText = MiniJSON.Json.Serialize(allDict);
        return jsonText;
    }
    /// <summary>
    /// 序列化AnimationSoundConfigData(新音效系统使用)
    /// </summary>
    /// <param name="data_"></param>
    /// <returns></returns>
    private static Dictionary<string, object> SerializeFromAnimationSoundConfigData(AnimationSoundConfigData data_)
    {
        if (data_ == null)
        {
            return null;
        }
        Dictionary<string, object> result = new Dictionary<string, object>();
        result.Add("sourceID",data_.sourceID ?? string.Empty );//序列化时，为了避免反序列化失败，有Null的情况赋值专门字符串，反序列化时需判断
        if (data_.animationSoundDic != null)
        {
            Dictionary<string, object> animationSoundDict = new Dictionary<string, object>();
            result.Add("animationSoundDic", animationSoundDict);
            string key = null;
            foreach (KeyValuePair<string, List<AudioInfo>> animationSoundDictInstance in data_.animationSoundDic)
            {
                key = animationSoundDictInstance.Key;
                List<object> audioInfoList = SerializeFromAudioInfoList(animationSoundDictInstance.Value);
                animationSoundDict.Add(key, audioInfoList);
            }
        }
        return result;
    }
    /// <summary>
    /// 序列化EffectSoundConfigData(新音效系统使用)
    /// </summary>
    /// <param name="data_"></param>
    /// <returns></returns>
    private static Dictionary<string, object> SerializeFromEffectSoundConfigData(EffectSoundConfigData data_)
    {
        if (data_ == null)
        {
            return null;
        }
        Dictionary<string, object> result = new Dictionary<string, object>();
		result.Add("effect",data_.effect ?? string.Empty );//序列化时，为了避免反序列化失败，有Null的情况赋值专门字符串，反序列化时需判断
		// A null audioInfoList is written as an empty array, which reads back as an empty list
		// rather than null.
		result.Add("audioInfoList",SerializeFromAudioInfoList(data_.audioInfoList));
        return result;
    }
    /// <summary>
    /// 序列化List<AudioInfo>(新音效系统使用)
    /// </summary>
    /// <param name="audioInfoList_"></param>
    /// <returns></returns>
    private static List<object> SerializeFromAudioInfoList(List<AudioInfo> audioInfoList_ )
    {
        if (audioInfoList_ == null)
        {
            return new List<object>();
        }
        List<object> result = new List<object>();
        for (int i = 0, length = audioInfoList_.Count; i < length; i++)
        {
            Dictionary<string, object> audioInfoDict = SerializeFromAudioInfo(audioInfoList_[i]);
            if (audioInfoDict != null)
            {
                result.Add(audioInfoDict);
            }
        }
        return result;
    }
    /// <summary>
    /// 序列化AudioInfo(新音效系统使用)
    /// </summary>
    /// <param name="audioInfo_"></param>
    /// <returns></returns>
    private static Dictionary<string, object> SerializeFromAudioInfo(AudioInfo audioInfo_)
    {
        if (audioInfo_ == null)
        {
            return null;
        }
        Dictionary<string, object> result = new Dictionary<string, object>();
		result.Add("audioType",audioInfo_.audioType);
		result.Add("audioName",audioInfo_.audioName ?? string.Empty );//序列化时，为了避免反序列化失败，有Null的情况赋值专门字符串，反序列化时需判断
		result.Add("isLoop",audioInfo_.isLoop);
		result.Add("delayTime",audioInfo_.delayTime);
		result.Add("stayTime",audioInfo_.stayTime);
		result.Add("fadeInTime",audioInfo_.fadeInTime);
		result.Add("fadeOutTime",audioInfo_.fadeOutTime);
        return result;
    }

    /// <summary>
    /// Compares the SDK's network type string exactly and case-sensitively with "WIFI".
    /// </summary>
    public static bool IsWifiState()
    {
        return ObrevelSdk.getNetworkType() == "WIFI";
    }

    /// <summary>
    /// Scans the backpack item list in order and returns the first item whose itemId matches, or
    /// null when none does.
    /// </summary>
    public static PackItemDto CheckPlayerHadAppointItemInPackScak(int itemId_)
    {
        var list = PacketModel.Instance.GetBackpackDto().dtos;
        foreach (var que in list)
        {
            if (que.itemId == itemId_)
            {
                return que;
            }
        }
        return null;
    }
}
