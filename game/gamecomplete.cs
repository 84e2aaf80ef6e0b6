/*
 * When an object tagged playerball enters this trigger, it optionally plays a sound and sets the
 * static is_game_complete flag that gameover reads. Half a second later it shows the
 * level-completed object and ads.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class gamecomplete : MonoBehaviour
{
   public int speed;
   public static bool is_game_complete;
   public GameObject level_completed;
	
	public AudioClip gamecomplete_BtnSound; 
	
   public void Start()
    {
       is_game_complete = false;
   }

   public IEnumerator  OnTriggerEnter( Collider  collision  )  
   {
       if( collision.gameObject.tag=="playerball" )
       {
		    if(PlayerPrefs.GetInt("Speaker")==1)
			audio.PlayOneShot(gamecomplete_BtnSound);
			
           // Set before the wait, so a gameover collision during the delay is already ignored.
           is_game_complete = true;
           yield return new WaitForSeconds(0.5f);
           level_completed.SetActiveRecursively(true); 

			AdsManager.SharedObject().ShowBanner();
			AdsManager.SharedObject().ShowInterstitialAd();

           yield return new WaitForSeconds(3);

       }
   } 
}
