/*
 * Registers each configured axis with bTouch at start by pairing a negative and a positive button
 * key under an axis name.
 */
using UnityEngine;

public class bTouchAxis : MonoBehaviour 
{
	[System.Serializable]
	public class AxesClass
	{
	public string KeyAxis;
	public string KeyPositive;
	public string KeyNegative;
	}

public AxesClass[] Axes;
	
	
	void Start () 
	{
		for (int i = 0; i < Axes.Length; i++)
		{
		bTouch.SetAxis(Axes[i].KeyNegative,Axes[i].KeyPositive,Axes[i].KeyAxis);
		}
	}
}
