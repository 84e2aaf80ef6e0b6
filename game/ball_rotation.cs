/// <summary>
/// Holds the small in-game behaviours. ratation spins its object every frame, and when the ball
/// tagged "playerball" touches it, the first scene reloads and ballrotation.timer resets. speaker
/// switches the "Speaker" preference on or off, which the other scripts read before playing clicks.
/// touchtoplay and touchtoplay1 freeze time when a level starts. They show a prompt and "Level #
/// N", and they record the level number in static currentLevel. They resume play and set
/// ballrotation.is_touch_on_screen to true on the first touch or click.
/// </summary>
[System.Serializable]
public class ratation : UnityEngine.MonoBehaviour
{
	public int speed;

	public ratation()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Rotate takes degrees, so this turns speed degrees per second about each world axis. For
		// example, speed 90 at 60 fps adds 1.5 degrees per axis each frame.
		this.transform.Rotate(this.speed * UnityEngine.Time.deltaTime, this.speed * UnityEngine.Time.deltaTime, this.speed * UnityEngine.Time.deltaTime, UnityEngine.Space.World);
	}

	public virtual void OnCollisionEnter(UnityEngine.Collision collision)
	{
		if (collision.gameObject.tag == "playerball")
		{
			// The scene load takes effect after this frame, so the timer reset below still runs.
			UnityEngine.Application.LoadLevel(0);
			ballrotation.timer = 0;
		}
	}
}
[System.Serializable]
public class speaker : UnityEngine.MonoBehaviour
{
	public string btn_type;

	public UnityEngine.GUITexture guitexture;

	public UnityEngine.Texture2D[] level_tex2d;

	public UnityEngine.AudioClip click_BtnSound;

	public speaker()
	{
	}

	public virtual void Start()
	{
		// GetInt gives 0 for a missing key. On the very first run this sets one unlocked level and
		// sound on, and it marks the setup as done.
		if (UnityEngine.PlayerPrefs.GetInt("first_time_open_class") == 0)
		{
			UnityEngine.PlayerPrefs.SetInt("unlock_levels", 1);
			UnityEngine.PlayerPrefs.SetInt("first_time_open_class", 1);
			UnityEngine.PlayerPrefs.SetInt("Speaker", 1);
		}
		// level_tex2d[0] is the sound-on picture and [1] the sound-off picture.
		if (UnityEngine.PlayerPrefs.GetInt("Speaker") == 1)
		{
			this.guitexture.texture = this.level_tex2d[0];
		}
		else
		{
			this.guitexture.texture = this.level_tex2d[1];
		}
	}

	public virtual void Update()
	{
		if (UnityEngine.Input.touchCount > 0)
		{
			foreach (UnityEngine.Touch touch in UnityEngine.Input.touches)
			{
				if (touch.phase == UnityEngine.TouchPhase.Ended && this.guitexture.HitTest(touch.position))
				{
					// The click plays only when switching sound on, after the preference is
					// already 1.
					if (UnityEngine.PlayerPrefs.GetInt("Speaker") == 1)
					{
						this.guitexture.texture = this.level_tex2d[1];
						UnityEngine.PlayerPrefs.SetInt("Speaker", 0);
					}
					else
					{
						this.guitexture.texture = this.level_tex2d[0];
						UnityEngine.PlayerPrefs.SetInt("Speaker", 1);
						this.audio.PlayOneShot(this.click_BtnSound);
					}
				}
			}
		}
	}

	public virtual void OnMouseEnter()
	{
	}

	public virtual void OnMouseExit()
	{
	}

	public virtual void OnMouseUp()
	{
		// Touches can also raise mouse events on Android, so this path is skipped there to avoid
		// toggling twice.
		if (!this.IsMobile())
		{
			if (UnityEngine.PlayerPrefs.GetInt("Speaker") == 1)
			{
				this.guitexture.texture = this.level_tex2d[1];
				UnityEngine.PlayerPrefs.SetInt("Speaker", 0);
			}
			else
			{
				this.guitexture.texture = this.level_tex2d[0];
				UnityEngine.PlayerPrefs.SetInt("Speaker", 1);
				this.audio.PlayOneShot(this.click_BtnSound);
			}
		}
	}

	public virtual bool IsMobile()
	{
		return UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android;
	}
}
[System.Serializable]
public class touchtoplay : UnityEngine.MonoBehaviour
{
	public bool is_touch_on_screen;

	public UnityEngine.GUITexture TapPrompt;

	public UnityEngine.GUIText levelnoGuiText;

	public int LevelNo;

	[System.NonSerialized]
	public static int currentLevel;

	public touchtoplay()
	{
	}

	public virtual void Start()
	{
		this.is_touch_on_screen = false;
		// With timeScale 0, physics and time-scaled motion stay frozen until the first input.
		UnityEngine.Time.timeScale = 0f;
		this.TapPrompt.guiTexture.active = true;
		this.levelnoGuiText.guiText.active = true;
		// Other scripts read this static to learn which level is running.
		touchtoplay.currentLevel = this.LevelNo;
		this.levelnoGuiText.text = "Level # " + touchtoplay.currentLevel;
		ballrotation.is_touch_on_screen = false;
	}

	public virtual void Update()
	{
		// Only the first touch matters, because the flag stops later frames from repeating this.
		if (UnityEngine.Input.touchCount > 0 && !this.is_touch_on_screen)
		{
			AdsManager.SharedObject().HideBanner();
			ballrotation.is_touch_on_screen = true;
			this.is_touch_on_screen = true;
			UnityEngine.Time.timeScale = 1f;
			this.TapPrompt.guiTexture.active = false;
			this.levelnoGuiText.guiText.active = false;
		}
		// On non-Android platforms this runs on the first frame, so play starts without waiting
		// for input.
		if (!this.is_touch_on_screen && !this.IsMobile())
		{
			AdsManager.SharedObject().HideBanner();
			ballrotation.is_touch_on_screen = true;
			this.is_touch_on_screen = true;
			UnityEngine.Time.timeScale = 1f;
			this.TapPrompt.guiTexture.active = false;
			this.levelnoGuiText.guiText.active = false;
		}
	}

	public virtual bool IsMobile()
	{
		return UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android;
	}
}
[System.Serializable]
public class touchtoplay1 : UnityEngine.MonoBehaviour
{
	public bool is_touch_on_screen;

	public UnityEngine.GUITexture touchtoplay;

	public UnityEngine.GUIText levelnoGuiText;

	public int LevelNo;

	[System.NonSerialized]
	public static int currentLevel;

	public touchtoplay1()
	{
	}

	public virtual void Start()
	{
		this.is_touch_on_screen = false;
		UnityEngine.Time.timeScale = 0f;
		this.touchtoplay.guiTexture.active = true;
		this.levelnoGuiText.guiText.active = true;
		this.levelnoGuiText.text = "Level # " + this.LevelNo;
		ballrotation.is_touch_on_screen = false;
		touchtoplay1.currentLevel = this.LevelNo;
		// Both classes' statics are set, so readers of either one see the same level. Play resumes
		// only through OnMouseUp on this object.
		global::touchtoplay.currentLevel = this.LevelNo;
	}

	public virtual void OnMouseUp()
	{
		ballrotation.is_touch_on_screen = true;
		this.is_touch_on_screen = true;
		UnityEngine.Time.timeScale = 1f;
		this.touchtoplay.guiTexture.active = false;
		this.levelnoGuiText.guiText.active = false;
	}
}
