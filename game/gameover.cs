/*
 * When the playerball collides with this object before the level is complete, plays a sound, shows
 * ads and reloads the current level after two seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class gameover : MonoBehaviour
{
	public AudioClip gameover_BtnSound; 
	private bool is_game_over_sound_play;
	private int levelno;

	public void Start()
	{
		is_game_over_sound_play = false; 
	}
	
	public IEnumerator OnCollisionEnter( Collision  collision  )  
	{
		if( collision.gameObject.tag=="playerball" && gamecomplete.is_game_complete==false && is_game_over_sound_play==false) 
		{


			if(PlayerPrefs.GetInt("Speaker")==1)
			audio.PlayOneShot(gameover_BtnSound);

			AdsManager.SharedObject().ShowInterstitialAd();
			AdsManager.SharedObject().ShowBanner();
			// Stops repeat collisions during the two-second wait from triggering the sound, ads
			// and reload again.
			is_game_over_sound_play=true;
			
			yield return new WaitForSeconds(2);
			levelno = touchtoplay.currentLevel; 
			Application.LoadLevel("levelnos_"+levelno);
			
		}
	} 
}
