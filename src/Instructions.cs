using UnityEngine;

public class Instructions : MonoBehaviour 
{
	public GUISkin customSkin;
	public int buttonW;
	public int buttonH;
	public float halfScreenW;
	public float halfButtonW;

	public Instructions()
	{
		buttonW=100;
		buttonH=50;
	}

	// Use this for initialization
	void Start () 
	{
		// Integer division before the float assignment, so an odd width rounds down: 1025 gives
		// 512. The button stays centred on that half.
		halfScreenW=Screen.width/2; //work out half the screen width
		halfButtonW=buttonW/2; //work out half the button width
	}
	
	void OnGUI () 
	{
		GUI.skin=customSkin;
		// The button sits at a fixed 400 pixels from the top, whatever the screen height.
		if (GUI.Button ( new Rect (halfScreenW-halfButtonW,400,buttonW,buttonH), "Play game"))
		{
			Application.LoadLevel("game");
		} 
	}
}
