/*
 * Holds new Script_Variables and Script_Constants instances, created only when Main runs; Start
 * and Update do nothing.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class Analytics_Main_Menu : MonoBehaviour
{
	private Script_Variables globalvariables;

	private Script_Constants globalconstants;

	public void Start()
	{
	}

	public void Update()
	{
	}

	public void Main()
	{
		globalvariables = new Script_Variables();
		globalconstants = new Script_Constants();
	}
}
