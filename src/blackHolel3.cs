using UnityEngine;

public class blackHolel3 : MonoBehaviour 
{
	public int points;
	public bool hasLost;
	public AudioClip clip1;

	// Use this for initialization
	void Start () 
	{
		// Start resets the count so each load of this level begins from zero.
		points=0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Five stars finish the game and load the ending scene.
		if (points >= 5) //change level when enough stars collected
		{
			Application.LoadLevel("end");
		}

		Debug.Log (transform.position.y); //lose the game if player falls off track
		// A y below -50 counts as having fallen off the track.
		if (transform.position.y < -50)
		{
			Debug.Log ("there");
			hasLost = true;
		}

	}

	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("point")) //if triggers on star, count increases and star destroyed
		{
			Destroy(other.gameObject);
			points+=1;
			audio.PlayOneShot(clip1); //sound for star collected

		}
		// Enemy-tagged stars end the run. Collecting and losing are checked independently.
		if (other.CompareTag("enemy")) //trigger on bonus star causes game loss
		{
			hasLost=true;
		}
	}

	void OnGUI()
	{
		if (hasLost==true)
		{
			Time.timeScale=0; //freezes the game
			int buttonW = 150;
			int buttonH = 50;
			float halfScreenW = Screen.width/2; //work out half the screen width
			float halfButtonW = buttonW/2; //work out half the button width
			if (GUI.Button ( new Rect (halfScreenW-halfButtonW, Screen.height*0.8f, buttonW, buttonH), "Try again?"))
			{
				// Retry always restarts from level one, not from level three.
				Time.timeScale=1; //lets game restart again after pressed
				Application.LoadLevel("game"); //retry button - reloads first level
			}
		}
	}
}
