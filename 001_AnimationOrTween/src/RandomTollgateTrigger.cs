using UnityEngine;

public class RandomTollgateTrigger
{
}
