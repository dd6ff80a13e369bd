using UnityEngine;

public class MissionConditionUtil
{
}
