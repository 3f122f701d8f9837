/*
 * Turns swipes and the A/D or arrow keys into a camera transfer between the player's stand at x =
 * 0 and the rival's stand at x = 15. A touch that ends within 0.5 seconds, has travelled more than
 * 50 pixels and is mostly horizontal counts as a left or right swipe. A transfer slides the camera
 * at 40 units per second while an overlay fades in. Once the overlay is nearly opaque, the camera
 * jumps to the other row, the fade reverses, and the camera slides on and snaps into place. The
 * static moving flag blocks new input during a transfer, and Guide's counter controls which
 * direction the tutorial allows.
 */
using UnityEngine;

public class Swipe : MonoBehaviour {
	
	private float fingerStartTime  = 0.0f;
	private Vector2 fingerStartPos = Vector2.zero;
	
	/// <summary>
	/// Cleared when a touch is cancelled, so its release is not read as a swipe.
	/// </summary>
	private bool isSwipe = false;
	private float minSwipeDist  = 50.0f;
	private float maxSwipeTime = 0.5f;
	
	public static bool movingLeft = false;
	public static bool movingRight;
	public static bool moving;
	
	public GameObject fadeLayer;
	
	bool fadeChange;
	
	int fadeFinal = 1;
	
	public GameObject guide;
	
	void Start(){
		
	}
	void Update () {
		// Reset every frame, so a swipe acts only on the frame its touch ends.
		bool swipedLeft = false, swipedRight = false;
		
		if (Input.touchCount > 0) {
            foreach (Touch touch in Input.touches) {
            switch (touch.phase) {
                case TouchPhase.Began :
                    isSwipe = true;
                    fingerStartTime = Time.time;
                    fingerStartPos = touch.position;
                break;
                
                case TouchPhase.Canceled :
                    isSwipe = false;
                break;
                
                case TouchPhase.Ended :
                    float gestureTime = Time.time - fingerStartTime;
                    float gestureDist = (touch.position - fingerStartPos).magnitude;
    
                    if (isSwipe && gestureTime < maxSwipeTime && gestureDist > minSwipeDist){
                        Vector2 direction = touch.position - fingerStartPos;
                        Vector2 swipeType = Vector2.zero;
                        
                        // The larger axis wins, so a mostly vertical swipe sets neither swipedLeft
                        // nor swipedRight.
                        if( Mathf.Abs(direction.x) > Mathf.Abs(direction.y) ) {
                            swipeType = Vector2.right * Mathf.Sign(direction.x);
                        } else {
                            swipeType = Vector2.up * Mathf.Sign(direction.y);
                        }
                        
                        if(swipeType.x != 0.0f) {
                            if(swipeType.x > 0.0f) {
                                // MOVED TO RIGHT
								swipedRight = true;
                            } else {
                                // MOVED TO LEFT
								swipedLeft = true;
                            }
                        }
                    }
                break;
            }
        }
		
		}
			
		// Left is accepted only from x = 15 and right only from x = 0, and during the tutorial
		// only at guide steps 3 and 1.
		if((Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.LeftArrow) || swipedLeft) && !moving && Camera.main.transform.position.x == 15.0f && (Guide.guideDone || Guide.guideCounter == 3))
		{
			moving = true;
			movingLeft = true;
		}
		if((Input.GetKeyDown(KeyCode.D) || Input.GetKeyDown(KeyCode.RightArrow) || swipedRight) && !moving && Camera.main.transform.position.x == 0.0f && (Guide.guideDone || Guide.guideCounter == 1))
		{
			moving = true;
			movingRight = true;
		}
		//moved left
		if(movingLeft)
		{
			// The counter is incremented here, so the guide advances only once, on the first frame
			// of the transfer.
			if(Guide.guideCounter == 3 && !Guide.guideDone)
			{
				Guide.guideCounter++;
				Camera.main.GetComponent<Guide>().GuideMethod(Guide.guideCounter);
			}
			
			Camera.main.transform.Translate(-40f * Time.deltaTime, 0, 0);
			Color color = new Color();
			
			color = fadeLayer.GetComponent<Renderer>().material.color;
			// Each frame the alpha moves 10 × deltaTime of the way toward fadeFinal; at 60 fps
			// that is one sixth of the remaining gap.
			color.a = Mathf.Lerp(fadeLayer.GetComponent<Renderer>().material.color.a, fadeFinal, 10 * Time.deltaTime);
			fadeLayer.GetComponent<Renderer>().material.color = color;
			// fadeChange makes the jump happen once. The camera lands at x = 15 on the upper row
			// and keeps sliding left toward 0 while the fade reverses.
			if(color.a > 0.99f && !fadeChange)
			{
				fadeFinal = 0;
				fadeChange = true;
				Camera.main.transform.position = new Vector3(15.0f, 1.36f, Camera.main.transform.position.z);
				
				if(Guide.guideCounter == 4)
				{
					guide.transform.position = new Vector3(6.20f, -3.12f, guide.transform.position.z);
				}
			}
			
			// The y check stops the move from ending before the row jump. Within one frame's
			// travel of 0, the camera snaps to exactly 0, which the exact comparisons elsewhere
			// rely on.
			if(Mathf.Abs(Camera.main.transform.position.x) < (40 * Time.deltaTime) && Camera.main.transform.position.y == 1.36f)
			{
				movingLeft = false;
				moving = false;
				Camera.main.transform.position = new Vector3(0, 1.36f, Camera.main.transform.position.z);
				fadeFinal = 1;
				
				// The overlay is forced fully transparent and fadeFinal is reset to 1 for the next
				// transfer.
				color.a = 0.0f;
				fadeLayer.GetComponent<Renderer>().material.color = color;
				fadeChange = false;
			}
		}
		
		//moved right
		if(movingRight)
		{
			if(Guide.guideCounter == 1 && !Guide.guideDone)
			{
				Guide.guideCounter++;
				Camera.main.GetComponent<Guide>().GuideMethod(Guide.guideCounter);
			}
			
			Camera.main.transform.Translate(40 * Time.deltaTime, 0, 0);
			Color color = new Color();
			
			color = fadeLayer.GetComponent<Renderer>().material.color;
			color.a = Mathf.Lerp(fadeLayer.GetComponent<Renderer>().material.color.a, fadeFinal, 10 * Time.deltaTime);
			fadeLayer.GetComponent<Renderer>().material.color = color;
			if(color.a > 0.99f && !fadeChange)
			{
				fadeFinal = 0;
				fadeChange = true;
				// Mirrors the left move: the camera jumps to x = 0 on the lower row, then slides
				// right toward 15.
				Camera.main.transform.position = new Vector3(0.0f, -13.64f, Camera.main.transform.position.z);
				
				if(Guide.guideCounter == 2)
				{
					guide.transform.position = new Vector3(21.20f, -18.09f, guide.transform.position.z);
					GameObject.Find("ClickToContinue").GetComponent<TextMesh>().text = "Click to continue...";
				}
			}
			
			if(Mathf.Abs(Camera.main.transform.position.x - 15.0f) < (40 * Time.deltaTime) && Camera.main.transform.position.y == -13.64f)
			{
				movingRight = false;
				moving = false;
				Camera.main.transform.position = new Vector3(15.0f, -13.64f, Camera.main.transform.position.z);
				fadeFinal = 1;
				
				color.a = 0.0f;
				fadeLayer.GetComponent<Renderer>().material.color = color;
				fadeChange = false;
			}
		}
	}
	
}
