using UnityEngine;

public class titleScript : MonoBehaviour 
{
	public GUISkin customSkin;
	public int buttonW;
	public int buttonH;
	public float halfScreenW;
	public float halfButtonW;

	public titleScript()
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
		// Play sits below Instructions. Both buttons share the same centred x position.
		if (GUI.Button ( new Rect (halfScreenW-halfButtonW,500,buttonW,buttonH), "Play game"))
		{
			Application.LoadLevel("game");
		} 

		if (GUI.Button ( new Rect (halfScreenW-halfButtonW,425,buttonW,buttonH), "Instructions"))
		{
			Application.LoadLevel("instructions");
		}
	}
}
