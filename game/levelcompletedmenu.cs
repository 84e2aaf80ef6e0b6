/*
 * When the completion menu starts, it records the stars earned and unlocks the next level. Menu,
 * replay and next clicks then become scene loads.
 */
using UnityEngine;

[System.Serializable]
public class levelcompletedmenu : MonoBehaviour
{
	public string btn_type;	 
	public GUITexture star_guitexture;
	public Texture2D[] star_tex2d;	
	/// <summary>
	/// Must be from 1 to the length of star_tex2d, because the star image is taken at index
	/// level_stars_get minus one.
	/// </summary>
	public static int level_stars_get = 1; 

	public GUITexture BtnGuiTexture;
	public Texture2D normalBtnImage;
	public Texture2D SelecterBtnImage;
	private int levelno;

	   public AudioClip click_BtnSound; 
	
	public void Start(){
		star_guitexture.texture = star_tex2d[level_stars_get - 1];
		levelno = touchtoplay.currentLevel; 
		// Stars are stored under a zero-based key, so level 3 writes stars2.
		PlayerPrefs.SetInt("stars" + (levelno-1), level_stars_get);
		 
		// Only ever raises unlock_levels: finishing level 3 with it at 3 stores 4, while replaying
		// level 1 leaves it alone.
		if(levelno >= PlayerPrefs.GetInt("unlock_levels")){
			PlayerPrefs.SetInt("unlock_levels", levelno + 1);
		}
   }

	public void OnMouseEnter()
	{
		BtnGuiTexture.texture = SelecterBtnImage;
	}
	
	public void OnMouseExit()
	{
		BtnGuiTexture.texture = normalBtnImage;
	}
	
	public void OnMouseUp()
	{
		action_perform_on_btns();
		
	}

	public void action_perform_on_btns(){
		if(btn_type == "menu"){
			
            Application.LoadLevel(0);
			Debug.Log("menu");
		}
		else if(btn_type == "replay"){
			
            levelno = touchtoplay.currentLevel;
            Application.LoadLevel("levelnos_"+levelno);
			Debug.Log("replay");
		}
		else if(btn_type == "next"){
			
            levelno = touchtoplay.currentLevel + 1;
            Application.LoadLevel("levelnos_"+levelno);
			Debug.Log("next");
		}
		
		
	}
	
		public bool IsMobile() { return(Application.platform == RuntimePlatform.Android); }
}
