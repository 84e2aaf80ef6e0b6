/// <summary>
/// Plays the clip when this rigidbody, moving faster than 40 units per second, enters a trigger
/// tagged "wall" and the Speaker preference is 1.
/// </summary>
[System.Serializable]
public class playerball : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip sounds;

	public bool is_souund_play;

	public playerball()
	{
	}

	public virtual void Start()
	{
		this.is_souund_play = false;
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider collision)
	{
		if (collision.gameObject.tag == "wall")
		{
			UnityEngine.Debug.Log("speed x= " + this.transform.rigidbody.velocity.magnitude);
			if (this.transform.rigidbody.velocity.magnitude > 40f && UnityEngine.PlayerPrefs.GetInt("Speaker") == 1)
			{
				this.audio.PlayOneShot(this.sounds);
			}
			UnityEngine.Debug.Log("coolcccc");
		}
	}
}
