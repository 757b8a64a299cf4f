/*
 * Holds the game paused at start until the player picks a control scheme. Each pick stores its
 * mode under CurrentControl (0 arrows, 1 steering wheel, 2 touch), hides the choice panel, shows
 * the gameplay UI and starts time. While ShowControles is true, Update keeps the arrow panel and
 * steering script matched to the stored mode.
 */
using UnityEngine;

public class controlOption : MonoBehaviour
{
	public GameObject ArrowControlesPanel;
	public SteeringWhele _SteeringWheleScript;
	public GameObject ControlePanel;
	public GameObject GameplayUI;
	public bool ShowControles;
	
	void Start()
	{
		// This replaces any inspector value, so a SteeringWhele must sit on this same object.
		_SteeringWheleScript = GetComponent<SteeringWhele>();
	
	    Time.timeScale = 0;
       ShowControles = false;
	}

	// Update is called once per frame
	void Update ()
	{
		if(Time.timeScale != 0)
		{
		if (PlayerPrefs.GetInt("CurrentControl") == 0 && ShowControles == true)
			{
				ArrowControlesPanel.SetActive(true);
				_SteeringWheleScript.enabled = false;
			}
		if (PlayerPrefs.GetInt("CurrentControl") == 1 && ShowControles == true)
			{
				ArrowControlesPanel.SetActive(false);
				_SteeringWheleScript.enabled = true;
			}
		if (PlayerPrefs.GetInt("CurrentControl") == 2 && ShowControles == true)
			{
				ArrowControlesPanel.SetActive(false);
				_SteeringWheleScript.enabled = false;
			}
		}else{
			// While time is stopped, both arrow and steering input stay off, whatever mode is
			// stored.
			ArrowControlesPanel.SetActive(false);
				_SteeringWheleScript.enabled = false;

		}

	}
    public void ArrowControlEnable(){
    	ArrowControlesPanel.SetActive(true);
		_SteeringWheleScript.enabled = false;
		ControlePanel.SetActive(false);
		PlayerPrefs.SetInt("CurrentControl",0);
		GameplayUI.SetActive(true);
		Time.timeScale = 1;

    }
    public void SteeringControlEnable(){
    	ArrowControlesPanel.SetActive(false);
		_SteeringWheleScript.enabled = true;
		ControlePanel.SetActive(false);
		PlayerPrefs.SetInt("CurrentControl",1);
		GameplayUI.SetActive(true);
		Time.timeScale = 1;
    }

    public void TouchControlEnable(){
		PlayerPrefs.SetInt("CurrentControl",2);
		ControlePanel.SetActive(false);
		GameplayUI.SetActive(true);
		Time.timeScale = 1;
    }
}
