using System;
using UnityEngine;
using UComp = UnityEngine.UI;

using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum charGen_MenuMode
	{		// state variable to keep track of main menu
		/// <summary>
		/// Value zero, so an unset field starts on the character menu.
		/// </summary>
		character,
		items,
		skills,
	};
