/*
 * Turns this object every frame to face the assigned Santa object's position.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class Kid_script : MonoBehaviour
{
	public GameObject Santa;

	public void Start()
	{
	}

	public void Update()
	{
		transform.LookAt(Santa.transform.position);
	}

	public void Main()
	{
	}
}
