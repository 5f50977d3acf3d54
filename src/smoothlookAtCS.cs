using UnityEngine;


public class smoothlookAtCS : MonoBehaviour {
	public Transform target;
	float damping = 1; 
	bool smooth = true; 
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void LateUpdate() { 

  		
		
		
		
		
		if (target) 
	    { 
	            if (smooth) 
	            { 
	                // Look at and dampen the rotation 
	                Quaternion rotation = Quaternion.LookRotation(target.position - transform.position); 
	                          // Slerp with deltaTime times damping closes a share of the remaining
	                          // angle each frame, so turning slows as it nears the target.
	                          transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping); 
       			} 
	        else 
	    	{ 
	            // Just lookat 
	           transform.LookAt(target); 
	    	} 
    } 
	}
}
