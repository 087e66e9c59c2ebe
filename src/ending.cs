using UnityEngine;

public class ending : MonoBehaviour 
{
	public GUISkin customSkin;
	public int buttonW;
	public int buttonH;
	public float halfScreenW;
	public float halfButtonW;

	public ending()
	{
		// These are constructor defaults. Values saved in the inspector replace them.
		buttonW=100;
		buttonH=50;
	}
	
	// Use this for initialization
	void Start () 
	{
		halfScreenW=Screen.width/2; //work out half the screen width
		halfButtonW=buttonW/2; //work out half the button width
	}
	
	void OnGUI () 
	{
		GUI.skin=customSkin;
		// Placed 550 pixels down, lower than the title and instructions buttons.
		if (GUI.Button ( new Rect (halfScreenW-halfButtonW,550,buttonW,buttonH), "Start again?"))
		{
			Application.LoadLevel("game"); //play again button - changes back to levl 1
		} 
	}
}
