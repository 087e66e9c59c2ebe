using UnityEngine;

public class mouseFollow : MonoBehaviour 
{
	public float smooth;
	public float tiltAngle;
	public mouseFollow() 
	{
		smooth = 5;
		tiltAngle = 60;
	}

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{  //rotations for cube control via mouse. Made it move with mouse position for a while.
		// With a width of 800, centreX is 400. mouseAmountX then runs from -1 at the left edge to
		// 1 at the right.
		float centreX = Screen.width / 2;
		float mouseAmountX = (Input.mousePosition.x - centreX) / centreX;
		Vector3 position = transform.position;
		position.x = mouseAmountX;
		transform.position = position;
		// With the centre at a third of the height, mouseAmountY runs from -1 at the bottom to 2
		// at the top. For a height of 600, centreY is 200.
		float centreY = Screen.height/3;
		float mouseAmountY = (Input.mousePosition.y - centreY) / centreY;
		position = transform.position;
		position.z = mouseAmountY;
		transform.position = position;
		
		float tiltAroundZ = Input.GetAxis("Mouse X") * tiltAngle;
		float tiltAroundX = Input.GetAxis("Mouse Y") * tiltAngle * -1;
		
		Quaternion target = Quaternion.Euler(tiltAroundX, 0, tiltAroundZ);
		
		// Each frame the rotation moves deltaTime*smooth of the way to the target. At 60fps that
		// is about 8 percent.
		transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * smooth);
		
	}
}
