/*
 * Spins tyres. Each frame rotates every Tyre-tagged object by -4 degrees about X. In Level2, a
 * self-rescheduling Invoke also rotates ETyre objects by +4 degrees every 0.01 seconds until the
 * static tyrestop becomes true.
 */
using UnityEngine;

public class tyrerotation : MonoBehaviour {
	
	public static bool tyrestop=false;
	public GameObject[] tyregm;
	public GameObject[] tyreEnem;
	public int j;
	
	void Start () {
		tyregm=GameObject.FindGameObjectsWithTag("Tyre");
		if(Application.loadedLevelName.ToString().Equals("Level2")){
			tyreEnem=GameObject.FindGameObjectsWithTag("ETyre");
			Invoke ("Rotatetyre",0.01f);
		}
	}
	
	// Update is called once per frame
	void Update () {
		for(int a=0;a<tyregm.Length;a++){
			
			tyregm[a].transform.Rotate(-4f,0,0);
		}
	}
	void FixedUpdate()
	{
		
	}
	void Rotatetyre()
	{
		
		for(j=0;j<tyreEnem.Length;j++){
			
			tyreEnem[j].transform.Rotate(4f,0,0);
		}
		if(tyrestop==false)
		{
			Invoke("Rotatetyre",0.01f);
		}
	}
}
