using UnityEngine;

/// <summary>
/// Where the pets stand: the two rows face each other along the x axis, the gap between them
/// growing with the largest pet population (1 to 3 slots) on each front row; a row is centred on
/// the z axis with one slot between pets.
/// </summary>
public class BattlePositionCalculator
{
    const float BaseDistance = 6f;
    const float DistancePerShape = 1.5f;
    const float SlotWidth = 2.5f;
    /// <summary>The distance the stage is built for; wider fields are scaled down to fit.</summary>
    const float StageDistance = 12f;

    public static float CalculateMonsterDistance(int firstMaxShape, int secondMaxShape)
    {
        return BaseDistance + DistancePerShape * (Mathf.Max(firstMaxShape, 1) + Mathf.Max(secondMaxShape, 1));
    }

    /// <summary>Local position of the slot-th of count pets of a side, the sides distance apart.</summary>
    public static Vector3 CalculateMonsterPosition(MonsterController.MonsterSide side, int slot, int count, float distance)
    {
        float x = side == MonsterController.MonsterSide.Enemy ? distance / 2f : -distance / 2f;
        float z = (slot - (count - 1) / 2f) * SlotWidth;
        return new Vector3(x, 0f, z);
    }

    public static float CalculateStageScale(float distance)
    {
        return distance > StageDistance ? StageDistance / distance : 1f;
    }
}
