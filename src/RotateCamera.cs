/*
 * Turns the object by mouse drag, pitching about its own right axis and yawing about world up. The
 * speed is kept in the static turnSpeed, which Start loads from saved prefs and OnSliderChange
 * resets. Turning is allowed only while the signed yaw stays under 147 degrees.
 */
using UnityEngine;

public class RotateCamera : MonoBehaviour {
	
	public static float turnSpeed;
	private float value;
	private Vector3 mouseOrigin;
	private bool isRotating;
	
	void Start(){


		print (Application.platform);

		// Starts from the options menu's sensitivity, by Menu's rule: 3 plus ten times the slider.
		turnSpeed = PlayerPrefs.GetFloat ("SenstivityValue", 0.333f) * 10 + 3;
	}
	void OnSliderChange ( float sliderValue  ){
		if (sliderValue > 0) {
			PlayerPrefs.SetFloat ("SliderValue",sliderValue) ;
			value = sliderValue * 10;
			// value*6/value reduces to 6, so the speed is 6 plus ten times the slider; for
			// example, 0.5 gives 6 + 5 = 11.
			turnSpeed = value * 6/value + value;
			print ("New Speed Value " + turnSpeed) ;
			
			
		} else {
			// A zero or negative slider falls back to 1, which gives a speed of 7.
			float nV = 1 ;
			PlayerPrefs.SetFloat ("SliderValue",0.1f) ;
			turnSpeed = nV * 6/nV + nV;
			print ("Speed Value " + turnSpeed) ;
		}
	}




	void Update(){
		

		if(Input.GetMouseButtonDown(0))
		{
			
		
			
			mouseOrigin = Input.mousePosition;

			if (Mathf.DeltaAngle (0, transform.eulerAngles.y) < 147) {
				isRotating = true;
			}else
			{
				isRotating = false;
			}
		}


		if(!Input.GetMouseButton(0))
		{
			isRotating = false ;
		}
		
		if(isRotating)
		{

			// The offset is measured from the press point, not from the last frame, so holding the
			// mouse still after a drag keeps the object turning.
			Vector3 pos = Camera.main.ScreenToViewportPoint(Input.mousePosition - mouseOrigin);
		if (Mathf.DeltaAngle (0, transform.eulerAngles.y) < 147 ) {

				transform.RotateAround (transform.position, transform.right, -pos.y * turnSpeed);
			transform.RotateAround (transform.position, Vector3.up, pos.x * turnSpeed);

		}else
		{
			print("Condition satisfied");
		}
		// rotate camera along its axis according to pos.y and pos.x

               
		}
	}
}
