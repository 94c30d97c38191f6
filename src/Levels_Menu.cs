/*
 * Runs the level-select screen: it reads the saved count of open levels from player preferences,
 * hides the lock overlay of each open level every frame, and has one button handler per level. The
 * count goes from the "Levels_Played" key into Played_Levels and out to the static
 * Script_Variables.Levels_Played, which MenuScript.saveGameState writes back under the same key.
 * Each level handler stores a zero-based index in the static Script_Variables.Level_Change_Counter
 * and then loads the one scene that all 24 levels share.
 */
using System;
using UnityEngine;

[Serializable]
public class Levels_Menu : MonoBehaviour
{
	private Script_Variables globalvariables;

	private Script_Constants globalconstants;

	public GameObject Loading_game;

	/// <summary>
	/// Lock_2 through Lock_24 are hidden once Played_Levels reaches their number. There is no
	/// Lock_1 because level 1 is always open: Start raises a stored 0 to 1.
	/// </summary>
	public GameObject Lock_2;

	public GameObject Lock_3;

	public GameObject Lock_4;

	public GameObject Lock_5;

	public GameObject Lock_6;

	public GameObject Lock_7;

	public GameObject Lock_8;

	public GameObject Lock_9;

	public GameObject Lock_10;

	public GameObject Lock_11;

	public GameObject Lock_12;

	public GameObject Lock_13;

	public GameObject Lock_14;

	public GameObject Lock_15;

	public GameObject Lock_16;

	public GameObject Lock_17;

	public GameObject Lock_18;

	public GameObject Lock_19;

	public GameObject Lock_20;

	public GameObject Lock_21;

	public GameObject Lock_22;

	public GameObject Lock_23;

	public GameObject Lock_24;

	public GoogleAnalyticsV3 abc;

	/// <summary>
	/// Number of open levels. A value of 1 means only level 1.
	/// </summary>
	private int Played_Levels;

	/// <summary>
	/// Zero-based index of the level last picked. It is only copied into the shared static.
	/// </summary>
	private int Level_Choose;

	public virtual void Start()
	{
		globalvariables = new Script_Variables();
		globalconstants = new Script_Constants();
		// PlayerPrefs.GetInt returns 0 when the key has never been saved, and the check below
		// handles that first-run case.
		loadGameState();
		// A fresh install has nothing stored, so 0 becomes 1. This keeps level 1 open and matches
		// the static's default of 1.
		if (Played_Levels == 0)
		{
			Played_Levels = 1;
		}
		// Publishes the count so that MenuScript.saveGameState writes this value back under the
		// same key.
		Script_Variables.Levels_Played = Played_Levels;
	}

	/// <summary>
	/// Reapplies the lock state every frame. The checks only hide locks and never show them, so a
	/// hidden lock stays hidden while the scene lives. For example, Played_Levels = 5 hides Lock_2
	/// to Lock_5 and leaves Lock_6 to Lock_24 as placed in the scene. A value of 24 or more hides
	/// every lock.
	/// </summary>
	public virtual void Update()
	{
		// These are separate ifs, not else-ifs, so every lock up to the count is hidden, not only
		// the highest one.
		if (Played_Levels >= 2)
		{
			Lock_2.SetActive(false);
		}
		if (Played_Levels >= 3)
		{
			Lock_3.SetActive(false);
		}
		if (Played_Levels >= 4)
		{
			Lock_4.SetActive(false);
		}
		if (Played_Levels >= 5)
		{
			Lock_5.SetActive(false);
		}
		if (Played_Levels >= 6)
		{
			Lock_6.SetActive(false);
		}
		if (Played_Levels >= 7)
		{
			Lock_7.SetActive(false);
		}
		if (Played_Levels >= 8)
		{
			Lock_8.SetActive(false);
		}
		if (Played_Levels >= 9)
		{
			Lock_9.SetActive(false);
		}
		if (Played_Levels >= 10)
		{
			Lock_10.SetActive(false);
		}
		if (Played_Levels >= 11)
		{
			Lock_11.SetActive(false);
		}
		if (Played_Levels >= 12)
		{
			Lock_12.SetActive(false);
		}
		if (Played_Levels >= 13)
		{
			Lock_13.SetActive(false);
		}
		if (Played_Levels >= 14)
		{
			Lock_14.SetActive(false);
		}
		if (Played_Levels >= 15)
		{
			Lock_15.SetActive(false);
		}
		if (Played_Levels >= 16)
		{
			Lock_16.SetActive(false);
		}
		if (Played_Levels >= 17)
		{
			Lock_17.SetActive(false);
		}
		if (Played_Levels >= 18)
		{
			Lock_18.SetActive(false);
		}
		if (Played_Levels >= 19)
		{
			Lock_19.SetActive(false);
		}
		if (Played_Levels >= 20)
		{
			Lock_20.SetActive(false);
		}
		if (Played_Levels >= 21)
		{
			Lock_21.SetActive(false);
		}
		if (Played_Levels >= 22)
		{
			Lock_22.SetActive(false);
		}
		if (Played_Levels >= 23)
		{
			Lock_23.SetActive(false);
		}
		if (Played_Levels >= 24)
		{
			Lock_24.SetActive(false);
		}
	}

	/// <summary>
	/// Button handler for level 1. Each Level_N stores N - 1, so level 1 stores 0 and level 24
	/// stores 23.
	/// </summary>
	public virtual void Level_1()
	{
		Level_Choose = 0;
		Script_Variables.Level_Change_Counter = Level_Choose;
		// The flag is a static on AdsDemo, so it keeps its value through the scene change.
		AdsDemo.disableAdd = true;
		// The shared scene receives nothing from this method except the static counter, which
		// outlives the load.
		Application.LoadLevel("Level 1-24");
	}

	public virtual void Level_2()
	{
		Level_Choose = 1;
		Script_Variables.Level_Change_Counter = Level_Choose;
		AdsDemo.disableAdd = true;
		Application.LoadLevel("Level 1-24");
	}

	public virtual void Level_3()
	{
		Level_Choose = 2;
		Script_Variables.Level_Change_Counter = Level_Choose;
		AdsDemo.disableAdd = true;
		Application.LoadLevel("Level 1-24");
	}

	public virtual void Level_4()
	{
		Level_Choose = 3;
		Script_Variables.Level_Change_Counter = Level_Choose;
		AdsDemo.disableAdd = true;
		Application.LoadLevel("Level 1-24");
	}

	public virtual void Level_5()
	{
		Level_Choose = 4;
		Script_Variables.Level_Change_Counter = Level_Choose;
		AdsDemo.disableAdd = true;
		Application.LoadLevel("Level 1-24");
	}

	public virtual void Level_6()
	{
		Level_Choose = 5;
		Script_Variables.Level_Change_Counter = Level_Choose;
		AdsDemo.disableAdd = true;
		Application.LoadLevel("Level 1-24");
	}

	public virtual void Level_7()
	{
		Level_Choose = 6;
		Script_Variables.Level_Change_Counter = Level_Choose;
		AdsDemo.disableAdd = true;
		Application.LoadLevel("Level 1-24");
	}

	public virtual void Level_8()
	{
		Level_Choose = 7;
		Script_Variables.Level_Change_Counter = Level_Choose;
		AdsDemo.disableAdd = true;
		Application.LoadLevel("Level 1-24");
	}

	public virtual void Level_9()
	{
		Level_Choose = 8;
		Script_Variables.Level_Change_Counter = Level_Choose;
		AdsDemo.disableAdd = true;
		Application.LoadLevel("Level 1-24");
	}

	public virtual void Level_10()
	{
		Level_Choose = 9;
		Script_Variables.Level_Change_Counter = Level_Choose;
		AdsDemo.disableAdd = true;
		Application.LoadLevel("Level 1-24");
	}

	public virtual void Level_11()
	{
		Level_Choose = 10;
		Script_Variables.Level_Change_Counter = Level_Choose;
		AdsDemo.disableAdd = true;
		Application.LoadLevel("Level 1-24");
	}

	public virtual void Level_12()
	{
		Level_Choose = 11;
		Script_Variables.Level_Change_Counter = Level_Choose;
		AdsDemo.disableAdd = true;
		Application.LoadLevel("Level 1-24");
	}

	public virtual void Level_13()
	{
		Level_Choose = 12;
		Script_Variables.Level_Change_Counter = Level_Choose;
		AdsDemo.disableAdd = true;
		Application.LoadLevel("Level 1-24");
	}

	public virtual void Level_14()
	{
		Level_Choose = 13;
		Script_Variables.Level_Change_Counter = Level_Choose;
		AdsDemo.disableAdd = true;
		Application.LoadLevel("Level 1-24");
	}

	public virtual void Level_15()
	{
		Level_Choose = 14;
		Script_Variables.Level_Change_Counter = Level_Choose;
		AdsDemo.disableAdd = true;
		Application.LoadLevel("Level 1-24");
	}

	public virtual void Level_16()
	{
		Level_Choose = 15;
		Script_Variables.Level_Change_Counter = Level_Choose;
		AdsDemo.disableAdd = true;
		Application.LoadLevel("Level 1-24");
	}

	public virtual void Level_17()
	{
		Level_Choose = 16;
		Script_Variables.Level_Change_Counter = Level_Choose;
		AdsDemo.disableAdd = true;
		Application.LoadLevel("Level 1-24");
	}

	public virtual void Level_18()
	{
		Level_Choose = 17;
		Script_Variables.Level_Change_Counter = Level_Choose;
		AdsDemo.disableAdd = true;
		Application.LoadLevel("Level 1-24");
	}

	public virtual void Level_19()
	{
		Level_Choose = 18;
		Script_Variables.Level_Change_Counter = Level_Choose;
		AdsDemo.disableAdd = true;
		Application.LoadLevel("Level 1-24");
	}

	public virtual void Level_20()
	{
		Level_Choose = 19;
		Script_Variables.Level_Change_Counter = Level_Choose;
		AdsDemo.disableAdd = true;
		Application.LoadLevel("Level 1-24");
	}

	public virtual void Level_21()
	{
		Level_Choose = 20;
		Script_Variables.Level_Change_Counter = Level_Choose;
		AdsDemo.disableAdd = true;
		Application.LoadLevel("Level 1-24");
	}

	public virtual void Level_22()
	{
		Level_Choose = 21;
		Script_Variables.Level_Change_Counter = Level_Choose;
		AdsDemo.disableAdd = true;
		Application.LoadLevel("Level 1-24");
	}

	public virtual void Level_23()
	{
		Level_Choose = 22;
		Script_Variables.Level_Change_Counter = Level_Choose;
		AdsDemo.disableAdd = true;
		Application.LoadLevel("Level 1-24");
	}

	public virtual void Level_24()
	{
		Level_Choose = 23;
		Script_Variables.Level_Change_Counter = Level_Choose;
		AdsDemo.disableAdd = true;
		Application.LoadLevel("Level 1-24");
	}

	/// <summary>
	/// Called from Start, before the zero check.
	/// </summary>
	public virtual void loadGameState()
	{
		Played_Levels = PlayerPrefs.GetInt("Levels_Played");
	}

	public virtual void Main()
	{
	}
}
