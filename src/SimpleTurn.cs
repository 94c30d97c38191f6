/*
 * Spins this object about its local up axis at 12 degrees per second.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class SimpleTurn : MonoBehaviour
{
	public void Update()
	{
		transform.Rotate(Vector3.up * 12 * Time.deltaTime);
	}

	public void Main()
	{
	}
}
