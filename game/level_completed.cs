/*
 * Drives the back, replay and next buttons of the level-completed screen. Update handles touches,
 * highlighting a button when a touch begins and acting when it ends. The mouse callbacks work only
 * off Android and handle the single button named by btn_type. Each texture array holds the normal
 * image at index 0 and the pressed image at index 1. Level scenes are named levelnos_ plus the
 * number read from touchtoplay.currentLevel.
 */
using UnityEngine;

[System.Serializable]
public class level_completed : MonoBehaviour
{
	/// <summary>
	/// Chooses the button the mouse callbacks serve: back, replay or next. Any other value makes
	/// them do nothing.
	/// </summary>
	public string btn_type;	
	public GUITexture back_guitexture; 
	public Texture2D[] back_tex2d;
	public GUITexture replay_guitexture;
	public Texture2D[] replay_tex2d;
	public GUITexture next_guitexture;
	public Texture2D[] next_tex2d;
	
   	public GUITexture star_guitexture;
	public Texture2D[] star_tex2d;	
 
	/// <summary>
	/// Cached in Start only for logging; every load path re-reads currentLevel before using it.
	/// </summary>
	private int levelno;
	
    public AudioClip click_BtnSound;
	
   public void  Start(){
      levelno = touchtoplay.currentLevel;
      Debug.Log("levelno = "+levelno+" PlayerPrefs.GetInt(unlock_levels)  = "+PlayerPrefs.GetInt("unlock_levels"));
   }
   
   public void  Update () {
       if (Input.touchCount > 0) {
           // Walks every touch of this frame, so several fingers can press or release buttons in
           // the same frame.
           int j = 0;
           Touch[] ts=Input.touches;
           int len=ts.Length;
           while (j<len) {
               
               if(ts[j].phase == TouchPhase.Began)
               {
                   // HitTest checks the screen point against the texture's rectangle, and the
                   // else-if chain lets one touch press at most one button.
                   if(back_guitexture.HitTest(ts[j].position))
                   {
						if(PlayerPrefs.GetInt("Speaker")==1)
							audio.PlayOneShot(click_BtnSound);  
						back_guitexture.texture = back_tex2d[1];
                   }
                   else if(replay_guitexture.HitTest(ts[j].position))
                   {
						if(PlayerPrefs.GetInt("Speaker")==1)
							audio.PlayOneShot(click_BtnSound);  
						replay_guitexture.texture = replay_tex2d[1];
                   }
                   else if(next_guitexture.HitTest(ts[j].position))
                   {
						if(PlayerPrefs.GetInt("Speaker")==1)
							audio.PlayOneShot(click_BtnSound);  
						next_guitexture.texture = next_tex2d[1];
                   }
               }
               
               
               if (ts[j].phase == TouchPhase.Ended){
                   if(back_guitexture.HitTest(ts[j].position))
                   {
                       Application.LoadLevel("mainmenu");
                   }
                   else if(replay_guitexture.HitTest(ts[j].position))
                   {
                       levelno = touchtoplay.currentLevel;
                       Application.LoadLevel("levelnos_"+levelno);
                   }
                   else if(next_guitexture.HitTest(ts[j].position))
                   {
                       // Next loads the scene one past the current level, e.g. level 4 loads
                       // levelnos_5.
                       levelno = touchtoplay.currentLevel + 1;
                       Application.LoadLevel("levelnos_"+levelno);
                   }
                   // Any ended touch, on a button or not, resets all three buttons to their normal
                   // images.
                   back_guitexture.texture = back_tex2d[0];
                   replay_guitexture.texture = replay_tex2d[0];
                   next_guitexture.texture = next_tex2d[0];
               }
               j++;
           }
       }
   } 
 
   
   public void  OnMouseUp (){
        if(IsMobile()==false)
        {
            if(btn_type=="back")
            {
                // With the mouse, back loads the select level scene, whereas a touch on back loads
                // mainmenu.
                Application.LoadLevel("select level");
            }
            else if(btn_type=="replay")
            {
                replay_guitexture.texture = replay_tex2d[0];
                Debug.Log("current level   =  "+touchtoplay.currentLevel); 
                levelno = touchtoplay.currentLevel;
                Application.LoadLevel("levelnos_"+levelno);
            }
            else if(btn_type=="next")
            {
                next_guitexture.texture = next_tex2d[0];
                Debug.Log("next level   =  "+ (touchtoplay.currentLevel + 1));
                levelno = touchtoplay.currentLevel + 1;
                Application.LoadLevel("levelnos_"+levelno);
            }
        }
    } 

     
      /// <summary>
      /// Hovering plays the click sound and shows the pressed image, and OnMouseExit restores the
      /// normal one.
      /// </summary>
      public void  OnMouseEnter (){
          if(IsMobile()==false)
          {
              if(btn_type=="back")
              { 
					if(PlayerPrefs.GetInt("Speaker")==1)
						audio.PlayOneShot(click_BtnSound);  
						back_guitexture.texture = back_tex2d[1];
              }
              else if(btn_type=="replay")
              {
					if(PlayerPrefs.GetInt("Speaker")==1)
						audio.PlayOneShot(click_BtnSound);  
						replay_guitexture.texture = replay_tex2d[1];
              }
              else if(btn_type=="next")
              {
					if(PlayerPrefs.GetInt("Speaker")==1)
						audio.PlayOneShot(click_BtnSound);  
						next_guitexture.texture = next_tex2d[1];  
              }
          }
    } 
    
    
    public void  OnMouseExit (){
        if(IsMobile()==false)
       	{
             if(btn_type=="back")
             {
                 back_guitexture.texture = back_tex2d[0];
             }
             else if(btn_type=="replay")
             {
                 replay_guitexture.texture = replay_tex2d[0];
             }
             else if(btn_type=="next")
             {
                 next_guitexture.texture = next_tex2d[0];
             }
        }
    }
  
    /// <summary>
    /// Only Android counts as mobile, so the mouse callbacks stay active on every other platform.
    /// </summary>
    public bool IsMobile() { return(Application.platform == RuntimePlatform.Android); }
}
