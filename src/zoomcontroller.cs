/*
 * Drives a touch-controlled scope zoom. Start picks the Gun on the rifle matching
 * GunHanddle.gunnumber, sets up a touch area and disables that gun. In Update, a drag inside the
 * area to the right and down raises rotAngle and zooms in, while a drag to the left and up lowers
 * it and zooms out. rotAngle also chooses the overlay texture xx. OnGUI draws that overlay,
 * rotated, while Gun.Zooming is set, and re-enables the gun whenever no object named Camera
 * exists.
 */
using UnityEngine;

public class zoomcontroller : MonoBehaviour {
	public Gun zoom;
	
	public Texture2D xx, x3, x4, x2;
	
	int rotAngle;
	Vector2 pivotPoint;
	
	
	public Transform actioncamera;
	
	
		public Rect AreaTouch;
	void Start () {
		if(GameObject.Find("AS_ActionCamera")!=null)
		{
			GameObject g=GameObject.Find("AS_ActionCamera");
			actioncamera =g.transform;
		}
		if(GunHanddle.gunnumber==0){
			zoom=GameObject.Find("AssaultRifle01").GetComponent<Gun>();
		}
		if(GunHanddle.gunnumber==1){
			zoom=GameObject.Find("AssaultRifle04").GetComponent<Gun>();
		}
		if(GunHanddle.gunnumber==2){
			zoom=GameObject.Find("AssaultRifle06").GetComponent<Gun>();
		}
		if(GunHanddle.gunnumber==3){
			zoom=GameObject.Find("AssaultRifle08").GetComponent<Gun>();
		}
		if(GunHanddle.gunnumber==4){
			zoom=GameObject.Find("AssaultRifle09").GetComponent<Gun>();
		}
		if(GunHanddle.gunnumber==5){
			zoom=GameObject.Find("AssaultRifle10").GetComponent<Gun>();
		}
		
		// On a 1280x720 screen, the area starts at 896, 72 measured from the top, and is 256 wide
		// by 192 tall.
		AreaTouch = new Rect(Screen.width*0.7f, Screen.height*0.1f, Screen.width*0.2f, Screen.width*0.2f*3/4);		
		zoom.enabled = false;
	}
	void OnEnable(){
		if(zoom){
			zoom.enabled = false;
		}
	}
	void Update ()
	{ 	
		
		for(int i = 0; i < Input.touchCount; i ++)
		{
			if(Input.touchCount > 0 && Input.GetTouch(i).phase == TouchPhase.Moved)
			{
				if(Input.GetTouch(i).position.x >= AreaTouch.xMin && Input.GetTouch(i).position.x <= AreaTouch.xMax)
					if(Screen.height - Input.GetTouch(i).position.y >= AreaTouch.yMin && Screen.height - Input.GetTouch(i).position.y <= AreaTouch.yMax)
					{
						if(Input.GetTouch(i).deltaPosition.x > 0)
						{
							if(Input.GetTouch(i).deltaPosition.y < 0)
							{
								// rotAngle moves in steps of 3 between 0 and 21. Below 8 it shows
								// x2, from 8 to 15 it shows x3, and at 16 and above it shows x4.
								if(rotAngle < 21)
								{
									rotAngle +=3;
									if(rotAngle < 8)
									{
										xx = x2;
										zoom.ZoomDelta(1);
									}
							
									else if(rotAngle >= 8 && rotAngle < 16)
									{ xx = x3;
										zoom.ZoomDelta(1);
									}
							
									else if(rotAngle >= 16)
									{
										xx = x4;
										zoom.ZoomDelta(1);
									}
								}
							}
						}
						if(Input.GetTouch(i).deltaPosition.x < 0)
						{					
							if(Input.GetTouch(i).deltaPosition.y > 0)
							{
								if(rotAngle > 2)
								{
									rotAngle -= 3;
								
									if(rotAngle > 16)
									{
										xx = x4;
										zoom.ZoomDelta(-1);
									}
								
									else if(rotAngle >= 8 && rotAngle <= 16)
									{  xx = x3;
										zoom.ZoomDelta(-1);
									}
									else if(rotAngle < 8)
									{
										xx = x2;
										zoom.ZoomDelta(-1);
									}	
								}
							}
						}
					}				
			}
		}
		
		
	}
	
	void OnGUI()
	{
	if(GameObject.Find("Camera")==null)
		{
			if(Gun.Zooming)
			{
				pivotPoint = new Vector2(Screen.width / 2, Screen.height / 2);
				// Rotating the GUI matrix by rotAngle degrees about the screen centre tilts the
				// overlay further as the zoom increases.
				GUIUtility.RotateAroundPivot(rotAngle, pivotPoint);			
				GUI.DrawTexture (new Rect(Screen.width*0.44f, Screen.height*0.05f, Screen.width*0.4f,Screen.width*0.4f),xx);
			   
				
			}
			zoom.enabled = true;
		}
	}
}
