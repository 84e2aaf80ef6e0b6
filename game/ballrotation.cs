/*
 * Runs a tilt-maze level. While the static play flag is set and the game is not complete, it
 * counts elapsed time, displays it and picks a star rating. It then tilts this object and pushes
 * the ball, using the accelerometer or, off Android, a mouse raycast. Tilt angles are clamped to
 * fixed ranges, and the yaw and signs depend on touchtoplay.currentLevel. Start sets world gravity
 * and clears the static timer and flag, which other classes can read.
 */
using UnityEngine;

public class ballrotation : MonoBehaviour {

	float x, y;
	Vector3 dir = Vector3.zero,sample=Vector3.zero;
	public static bool is_touch_on_screen;
	public float total_time_for_level_completed;
	public bool is_play_on_android = true;

	float boundary_x_min = -1, boundary_x_max = 1, boundary_y_min = -2.5f, boundary_y_max = 2.5f;

	public GameObject ball;
	public float speed=5000;
	public static float timer;
	int minutes, seconds;

	public GUIText timerguitext;

	int timeinter;
	public int ThreeStarMaxTime, TwoStarMaxTime;

	// Use this for initialization
	void Start () {
		// Sets gravity for every rigidbody in the scene, far stronger than Unity's default
		// downward pull.
		Physics.gravity =  new Vector3(0,-500,0);
		is_touch_on_screen = false;
		timer = 0;
	}

	public bool IsMobile() {
		return Application.platform == RuntimePlatform.Android;
	}
	
	// Update is called once per frame
	void Update () {

		if(is_touch_on_screen == true && !gamecomplete.is_game_complete){
			timer += Time.deltaTime;
			// The cast truncates toward zero, so 12.7 seconds displays as 12.
			timeinter = (int)timer;
			timerguitext.text = "timer  = "+timeinter;
			// The bands lie 20% either side of the target time. With 100, under 80 gives 3 stars,
			// 80 to 120 gives 2 and over 120 gives 1; exactly 80 or 120 keeps the previous value.
			if (timer < total_time_for_level_completed - total_time_for_level_completed * 0.2f)
				levelcompletedmenu.level_stars_get = 3;
			else if(timer > total_time_for_level_completed - total_time_for_level_completed * 0.2f && timer < total_time_for_level_completed + total_time_for_level_completed * 0.2f)
				levelcompletedmenu.level_stars_get = 2;
			else if(timer > (total_time_for_level_completed + total_time_for_level_completed * 0.2f))
				levelcompletedmenu.level_stars_get = 1;
			
			
			// This chain assigns a rating on every path, so its result replaces the one above each
			// frame.
			if (timer <= ThreeStarMaxTime)
				levelcompletedmenu.level_stars_get = 3;
			else if(timer > ThreeStarMaxTime && timer < TwoStarMaxTime)
				levelcompletedmenu.level_stars_get = 2;
			else if(timer >= TwoStarMaxTime)
				levelcompletedmenu.level_stars_get = 1;

			if (is_play_on_android == true) {
			
				dir.x = (JTUtilities.JTUAccelerometer.x) * 2;
				dir.y = (JTUtilities.JTUAccelerometer.y) * 2;

			// Inside the range both checks pass and dir.x is added twice, so x of 0 with dir.x of
			// 0.3 becomes 0.6.
			if ((x >= boundary_x_min))
				x += dir.x;
			else
				x = boundary_x_min;
			
			if ((x <= boundary_x_max))
				x += (dir.x);
			else
				x = boundary_x_max;
			
			if ((y >= boundary_y_min))
				y += dir.y;
			else
				y = boundary_y_min;
			
			if (y <= boundary_y_max)
				y += dir.y;
			else
				y = boundary_y_max;
			
			// Final clamps keep x within -1 to 1 and y within -2.5 to 2.5 degrees.
			if (x < boundary_x_min) {
					x = boundary_x_min;
            }
            else if (x > boundary_x_max) {
				x = boundary_x_max;
            }
			if (y < boundary_y_min) {
				y = boundary_y_min;
			}
			else if (y > boundary_y_max) {
				y = boundary_y_max;
			}
            
			
			// Levels 14 to 20 and above 30 turn the board 180 degrees about Y; above 30 the tilt
			// signs are also not negated.
			if (touchtoplay.currentLevel<=13)
				transform.eulerAngles = new Vector3 (-x, 0, -y);
			else if(touchtoplay.currentLevel>13 && touchtoplay.currentLevel<=20)
				transform.eulerAngles = new Vector3 (-x, 180, -y);
			else if(touchtoplay.currentLevel>20 && touchtoplay.currentLevel<=30)
				transform.eulerAngles = new Vector3 (-x, 0, -y);
			else
				transform.eulerAngles = new Vector3 (x,180,y);


			// Scaled by deltaTime so the push per second does not depend on frame rate;
			// accelerometer y drives world x and accelerometer x drives negative z.
			ball.rigidbody.AddForce(new Vector3 (dir.y * 2,0.0f,-dir.x * 4) * 3000000 * Time.deltaTime);

			}
			if(!IsMobile() && !gamecomplete.is_game_complete){
				
				var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if(Physics.Raycast(ray.origin, ray.direction, out hit)) {
					// The force is the hit point's XZ vector from the world origin, so both its
					// direction and strength follow where the cursor lands.
					ball.rigidbody.AddForce(new Vector3 (hit.point.x,0,hit.point.z) * speed * Time.deltaTime);
					if (touchtoplay.currentLevel<=13)
						transform.eulerAngles = new Vector3 (hit.point.z / 6, 0, - hit.point.x / 4);
					else if(touchtoplay.currentLevel>13 && touchtoplay.currentLevel<=20)
						transform.eulerAngles = new Vector3 (- hit.point.z / 6, 180, hit.point.x / 4);
					else if(touchtoplay.currentLevel>20 && touchtoplay.currentLevel<=30)
						transform.eulerAngles = new Vector3 (hit.point.z / 6, 0, - hit.point.x / 4);
					else
						transform.eulerAngles = new Vector3 ( - hit.point.z / 6, 180, hit.point.x / 4);
				}
				
			}
		}
		
		
		// This check sits outside the play gate, so Android's back key returns to scene 0 at any
		// time.
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape)){
			
			Application.LoadLevel(0);
		}
	}
	





}
