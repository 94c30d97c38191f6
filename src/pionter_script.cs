/*
 * Each frame turns the arrow so that its forward axis points at the destination's position.
 */
using System;
using UnityEngine;

[Serializable]
public class pionter_script : MonoBehaviour
{
	public GameObject arrow;

	public GameObject destination;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		arrow.transform.LookAt(destination.transform.position);
	}

	public virtual void Main()
	{
	}
}
