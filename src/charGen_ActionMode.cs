using System;
using UnityEngine;
using UComp = UnityEngine.UI;

using Boo.Lang;
using UnityScript.Lang;

/// <summary>
/// Unity saves these by integer value, so reordering members changes stored selections.
/// </summary>
[System.Serializable]
public enum charGen_ActionMode
	{		// state variable to keep track of character menu
		character,
		items,
		skills,
		presets,
		body,
		face,
	};
