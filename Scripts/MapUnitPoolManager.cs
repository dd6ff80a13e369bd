/*
 * Hands out and takes back map unit GameObjects, either through a shared pool named "MapUnit" or
 * by plain instantiate and destroy, chosen by SystemSetting.UsePool on each call. Setup must run
 * once before any pooled Spawn or Despawn, since both use the pool it creates. Spawn registers a
 * prefab pool per prefab name the first time that name is asked for. Despawn strips added parts
 * and resets the transform before handing a pooled instance back.
 */
using UnityEngine;

public class MapUnitPoolManager
{
    private static readonly MapUnitPoolManager instance = new MapUnitPoolManager();
    public static MapUnitPoolManager Instance
    {
        get
        {
            return instance;
        }
    }
    /// <summary>
    /// Null until Setup runs.
    /// </summary>
    SpawnPool pool;
    public MapUnitPoolManager()
    {
    }

    public void Setup()
    {
        GameObject poolsManager = GameObject.Find("PoolManager");
        pool = PoolManager.Pools.Create("MapUnit");
        pool.dontDestroyOnLoad = true;
        pool.matchPoolLayer = true;
        pool.logMessages = true;
        // Parents the pool group under the scene object named PoolManager, at its local origin
        // with identity rotation.
        pool.group.parent = poolsManager.transform;
        pool.group.localPosition = new Vector3(0, 0, 0);
        pool.group.localRotation = Quaternion.identity;
    }

    public GameObject Spawn(string prefabPath)
    {
        if (SystemSetting.UsePool)
        {
            string[] prefabPathList = prefabPath.Split('/');
            // Pooled prefabs are keyed by the last path segment only, so "Units/Tree" and
            // "Other/Tree" would share one prefab pool.
            string prefabName = prefabPathList[prefabPathList.Length - 1];

            Transform prefabPoolTransform = pool.GetPrefab(prefabName);

            // First request for a name loads the prefab and registers a pool that preloads nothing
            // and culls despawned instances above zero after a delay of 30.
            if (prefabPoolTransform == null)
            {
                GameObject go = (GameObject)ResourceLoader.Load(prefabPath, "prefab", false);

                prefabPoolTransform = go.transform;

                PrefabPool PartProjectilePrefabPool = new PrefabPool(prefabPoolTransform);
                PartProjectilePrefabPool.preloadAmount = 0;
                PartProjectilePrefabPool.cullDespawned = true;
                PartProjectilePrefabPool.cullAbove = 0;
                PartProjectilePrefabPool.cullDelay = 30;
                PartProjectilePrefabPool.limitInstances = false;
                PartProjectilePrefabPool.limitAmount = 2;
                PartProjectilePrefabPool.limitFIFO = true;

                pool.CreatePrefabPool(PartProjectilePrefabPool);
            }

            GameObject prefab = pool.Spawn(prefabPoolTransform).gameObject;
            return prefab;
        }
        else
        {
            GameObject UImap = (GameObject)ResourceLoader.Load(prefabPath, "prefab", false);

            // The unpooled path falls back to the default prefab path when the requested prefab
            // fails to load.
            if (UImap == null)
            {
                UImap = (GameObject)ResourceLoader.Load(Utility.GetDefaultPrefabPath(), "prefab", false);
            }

            GameObject prefab = GameObject.Instantiate(UImap) as GameObject;

            return prefab;
        }
    }

    public void Despawn(GameObject uintGO)
    {
        if (uintGO == null)
        {
            return;
        }

        if (SystemSetting.UsePool && pool.IsSpawned(uintGO.transform))
        {
            // Activated first because GetComponentsInChildren without an include-inactive argument
            // skips inactive objects.
            uintGO.SetActive(true);
            {
                UIPanel[] ps = uintGO.GetComponentsInChildren<UIPanel>();
                foreach (UIPanel p in ps)
                {
                    GameObject.Destroy(p.gameObject);
                }
                NavMeshAgent agent = uintGO.GetComponent<NavMeshAgent>();
                if (agent != null)
                {
                    GameObject.Destroy(agent);
                }
            }
            
            // The local transform is reset and the object is reparented to the pool group, so the
            // next Spawn of it starts from a neutral state.
            Transform instance_transform = uintGO.transform;
            instance_transform.localPosition = new Vector3(0, 0, 0);
            instance_transform.localRotation = Quaternion.identity;

            instance_transform.localScale = Vector3.one;
            instance_transform.parent = pool.group.transform;

            pool.Despawn(uintGO.transform);
        }
        else
        {
            // Objects not spawned by this pool, and every object when pooling is off, are
            // destroyed instead.
            GameObject.Destroy(uintGO);
        }
    }
}
