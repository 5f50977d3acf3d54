using UnityEngine;

public class stopcartyre : MonoBehaviour {
	
	public hoMove ho1;
	public GameObject solider2;
	void Start () {
		tyrerotation.tyrestop=false;
		// Car and soldier are looked up only in Level2; in other levels ho1 stays as set in the
		// inspector.
		if(Application.loadedLevelName.ToString().Equals("Level2")){
			ho1 = GameObject.Find("EnemyCar").transform.GetComponent<hoMove>();
			solider2=GameObject.Find("Soldier2");
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
	void OnTriggerEnter(Collider other) {
		// Touching the trigger while runanimbool1 is false stops the enemy tyres; otherwise the
		// car moves on.
		if (UserInterface.runanimbool1 == false) {
			tyrerotation.tyrestop=true;
			
			print("trigger");
		}
		else
		{
			carrun();
		}
		// If no "Soldier" remains, the car moves on even when the tyres were stopped.
		if(UserInterface.runanimbool1 == false && GameObject.Find("Soldier")==null)
		{
			carrun();
		}
		
	}
	void carrun()
	{
		// StopAtPoint needs at least four entries; clearing index 3 removes the wait there before
		// advancing.
		ho1.StopAtPoint[3]=0;
		ho1.NextWaypoint();
		solider2.SetActive(false);
	}
}
