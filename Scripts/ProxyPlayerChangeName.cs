/*
 * Opens the change-name prefab and sets its local z to -220; Close removes it with CloseModule.
 */
using UnityEngine;

public class ProxyPlayerChangeName : MonoBehaviour {

    private const string NAME = "Prefabs/Module/MainView/TabView/TabPlayerContent/playerChangeName/PlayerChangeName";

    public static void Open()
    {
        GameObject mainModule = ModuleManager.Instance.OpenModule(NAME, -10);
        // Only z changes; x and y are copied from the current local position.
        mainModule.transform.localPosition = new Vector3(mainModule.transform.localPosition.x, mainModule.transform.localPosition.y, -220);
    }

    public static void Close()
    {
        ModuleManager.Instance.CloseModule(NAME);
    }
}
