using UnityEngine;

public class keyboardFollow : MonoBehaviour 
{
	public float keyboardX;
	public float keyboardY;
	public float keyboardSpeed;
	// Use this for initialization
	public keyboardFollow() 
	{
		// This is only a default. Inspector values override it.
		keyboardSpeed=20;
	}

	void Start () 
	{
	
	}
	
	// FixedUpdate is called once per physics update
	void FixedUpdate () 
	{  //keyboard inputs instead of mouse - rotate cube in directions
		// Each key rotates 1.5 degrees per physics step. At the default 50 steps a second that is
		// 75 degrees a second. Opposite keys cancel out.
		if (Input.GetKey("left"))
		{
			transform.Rotate(0, 0, 1.5f);
		}
		if (Input.GetKey("right"))
		{
			transform.Rotate(0, 0, -1.5f);
		}
		if (Input.GetKey("up"))
		{
			transform.Rotate(1.5f, 0, 0);
		}
		if (Input.GetKey("down"))
		{
			transform.Rotate(-1.5f, 0, 0);
		}
		
	}
}
