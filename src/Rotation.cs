using UnityEngine;

public class Rotation : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{   
		//makes the cube spin at a certain speed around a specified axis
		transform.Rotate (new Vector3(15,30,45)*Time.deltaTime); 
	}
}
