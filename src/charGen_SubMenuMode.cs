using System;
using UnityEngine;
using UComp = UnityEngine.UI;

using Boo.Lang;
using UnityScript.Lang;

/// <summary>
/// Stored as integers; add new sub-menus after char_face, never between.
/// </summary>
[System.Serializable]
public enum charGen_SubMenuMode
	{		// state variable to keep track of sub-menu for chargen
		char_body,
		char_face,
	};
