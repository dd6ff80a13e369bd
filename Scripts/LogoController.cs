using UnityEngine;

public class LogoController : MonoBehaviour 
{
	public GameObject LogoCommon;
	public GameObject LogoOpenqq;
	
	// Use this for initialization
	void Start () 
	{
	}
}
