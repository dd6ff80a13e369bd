/*
 * Component that carries a single untyped value on its GameObject.
 */
using UnityEngine;

public class ConfigListCellInfo : MonoBehaviour
{//单挑数据类
    public object info;
}
