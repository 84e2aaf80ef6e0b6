/*
 * Shows the selected image while a touch begins on the GUI button, opens a store page when a touch
 * ends on it, and restores the normal image.
 */
using UnityEngine;

public class StoreButtonController : MonoBehaviour {

	public GUITexture BtnGuiTexture;

	public Texture2D	normalBtnImage,SelecterBtnImage;
	

	
	// Update is called once per frame
	void Update(){
		
		if (Input.touchCount > 0) {
			for(int i=0; i<Input.touches.Length; i++){
				if(Input.touches[i].phase == TouchPhase.Began && BtnGuiTexture.HitTest(Input.touches[i].position)){
					
					BtnGuiTexture.texture = SelecterBtnImage;
				}
				
				if(Input.touches[i].phase == TouchPhase.Ended){
							 
				 	if(BtnGuiTexture.HitTest(Input.touches[i].position))
				   		Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
				 
				 		// Only OpenURL sits under the hit test, so any touch that ends anywhere
				 		// resets the texture.
				 		BtnGuiTexture.texture = normalBtnImage;
				}
			}
			
		}
 		
	}
}
