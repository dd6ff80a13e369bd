using UnityEngine;

public class ShowChecker
{
}
