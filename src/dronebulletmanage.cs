/*
 * Fires a drone bullet toward the object named Point and lowers the player's shared health by 3
 * per hit; at 1 or below it freezes time and starts the level-fail path.
 */
using UnityEngine;

public class dronebulletmanage : MonoBehaviour {


	public float projectileSpeed = 100f;
	public float anglechange;
	public GameObject sparkbullet;

	void Start () {
	
		if(GameObject.Find("Player")){

			anglechange =  Random.Range(0.5f,1.5f);

			var target = GameObject.Find("Point").transform.position;

			// The random z offset on the start point spreads shots around Point.
			var aim = new Vector3(gameObject.transform.position.x,gameObject.transform.position.y,  (gameObject.transform.position.z+anglechange) ); 

			var direction = (target - aim);	
            gameObject.rigidbody.AddForce(direction * projectileSpeed);
			Destroy (gameObject,2f);
		}	
	}

    	void OnCollisionEnter(Collision col){
					if (col.gameObject.name  == "Player") {
				
				UserInterface.healthOfPlayer=UserInterface.healthOfPlayer-3;

				// From 100, the 33rd hit leaves 1 and ends the level.
				if(UserInterface.healthOfPlayer <=1){
					Instantiate (sparkbullet, gameObject.transform.position, Quaternion.identity);
					Time.timeScale=0;
					GameObject.Find("User Interface").GetComponent<UserInterface> ().LevelFailDelayFun();
				}	
			}
				
		
		}
	
}
