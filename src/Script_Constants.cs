/*
 * Holds fixed game tables, filled in the constructor: a customer count for each of 24 levels and a
 * timer factor for each of three cities.
 */
using System;
using UnityEngine;

[Serializable]
public class Script_Constants : MonoBehaviour
{
	public int[] Customers_Level;

	public float[] Timer_Factor_Per_City;

	public Script_Constants()
	{
		Customers_Level = new int[24]
		{
			1, 3, 5, 7, 9, 11, 13, 15, 17, 18,
			20, 22, 25, 28, 30, 32, 35, 37, 40, 42,
			45, 48, 50, 55
		};
		Timer_Factor_Per_City = new float[3] { 0.2f, 0.2f, 0.1f };
	}

	public virtual void Main()
	{
	}
}
