/// <summary>
/// Runs the main menu and the paged level-select screen. lockandunlocklevels shows ten level slots
/// per page across pages 0 to 3. It marks each slot unlocked or locked from the saved
/// "unlock_levels" count, and it shows the stars saved under "stars" plus the level index. Its
/// static left_and_right_no holds the page offset that each LevelButton adds to its own slot
/// number. That slot number decides the highlight, the star picture and the scene to load. menubtns
/// handles the play and external-link buttons. Touch handling runs on Android, and mouse callbacks
/// are used only elsewhere.
/// </summary>
[System.Serializable]
public class lockandunlocklevels : UnityEngine.MonoBehaviour
{
	public string btn_type;

	public UnityEngine.GUITexture leftArrow_guitexture;

	public UnityEngine.Texture2D[] leftArrow_tex2d;

	public UnityEngine.GUITexture rightArrow_guitexture;

	public UnityEngine.Texture2D[] rightArrow_tex2d;

	public UnityEngine.GUITexture[] levels_guitexture;

	public UnityEngine.Texture2D[] levels_normal;

	public UnityEngine.GUITexture[] star_guitexture;

	public UnityEngine.Texture2D[] star_texture2d;

	public UnityEngine.Texture2D lock_normal;

	public UnityEngine.Texture2D lock_selector;

	[System.NonSerialized]
	public static int unlock_levels;

	/// <summary>
	/// Index of the first level on the current page, always current_page*10: 0, 10, 20 or 30.
	/// LevelButton reads it to turn a slot number into a real level number.
	/// </summary>
	[System.NonSerialized]
	public static int left_and_right_no;

	/// <summary>
	/// This one flag is shared by both arrows. A press must begin on an arrow for a release on an
	/// arrow to turn the page.
	/// </summary>
	[System.NonSerialized]
	public static bool is_arrow_btn_pressed;

	private int i;

	public UnityEngine.AudioClip click_BtnSound;

	public UnityEngine.GUITexture selectshower_guitexture;

	public UnityEngine.Texture2D[] selectshower_texture2d_normal;

	/// <summary>
	/// Kept between 0 and 3 by leftarrow and rightarrow, so at most 40 levels are reachable.
	/// </summary>
	[System.NonSerialized]
	public static int current_page;

	public lockandunlocklevels()
	{
	}

	public virtual void Start()
	{
		lockandunlocklevels.left_and_right_no = 0;
		lockandunlocklevels.is_arrow_btn_pressed = false;
		lockandunlocklevels.current_page = 0;
		// Start always shows page 0. For example, with unlock_levels 3, slots 0 to 2 get level
		// pictures and stars from "stars0" to "stars2", and slots 3 to 9 show the lock.
		lockandunlocklevels.unlock_levels = UnityEngine.PlayerPrefs.GetInt("unlock_levels");
		this.i = 0;
		for (; this.i < 10; this.i++)
		{
			if (this.i < lockandunlocklevels.unlock_levels)
			{
				this.levels_guitexture[this.i].texture = this.levels_normal[this.i];
				// The saved star count indexes star_texture2d directly. A level with no saved
				// stars reads 0.
				this.star_guitexture[this.i].texture = this.star_texture2d[UnityEngine.PlayerPrefs.GetInt("stars" + this.i)];
				continue;
			}
			this.levels_guitexture[this.i].texture = this.lock_normal;
			this.star_guitexture[this.i].active = false;
		}
	}

	public virtual void Update()
	{
		if (UnityEngine.Input.touchCount > 0)
		{
			foreach (UnityEngine.Touch touch in UnityEngine.Input.touches)
			{
				// When a touch begins over an arrow, the arrow is highlighted and a click sounds
				// if Speaker is 1. The page turn itself waits for the touch to end.
				if (touch.phase == UnityEngine.TouchPhase.Began)
				{
					if (this.leftArrow_guitexture.HitTest(touch.position))
					{
						if (UnityEngine.PlayerPrefs.GetInt("Speaker") == 1)
						{
							this.audio.PlayOneShot(this.click_BtnSound);
						}
						lockandunlocklevels.is_arrow_btn_pressed = true;
						this.leftArrow_guitexture.texture = this.leftArrow_tex2d[1];
					}
					else if (this.rightArrow_guitexture.HitTest(touch.position))
					{
						if (UnityEngine.PlayerPrefs.GetInt("Speaker") == 1)
						{
							this.audio.PlayOneShot(this.click_BtnSound);
						}
						lockandunlocklevels.is_arrow_btn_pressed = true;
						this.rightArrow_guitexture.texture = this.rightArrow_tex2d[1];
					}
				}
				if (touch.phase == UnityEngine.TouchPhase.Ended)
				{
					if (this.leftArrow_guitexture.HitTest(touch.position))
					{
						if (lockandunlocklevels.is_arrow_btn_pressed)
						{
							lockandunlocklevels.is_arrow_btn_pressed = false;
							this.leftarrow();
						}
					}
					else if (this.rightArrow_guitexture.HitTest(touch.position) && lockandunlocklevels.is_arrow_btn_pressed)
					{
						lockandunlocklevels.is_arrow_btn_pressed = false;
						this.rightarrow();
					}
					// Both arrows go back to normal after any touch ends, wherever it ended.
					this.leftArrow_guitexture.texture = this.leftArrow_tex2d[0];
					this.rightArrow_guitexture.texture = this.rightArrow_tex2d[0];
				}
			}
		}
	}

	public virtual void OnMouseUp()
	{
		if (!this.IsMobile())
		{
			// Each arrow object has its own component, and btn_type picks which direction it
			// turns.
			if (this.btn_type == "left")
			{
				this.leftarrow();
			}
			else if (this.btn_type == "right")
			{
				this.rightarrow();
			}
		}
	}

	public virtual void OnMouseEnter()
	{
		if (UnityEngine.PlayerPrefs.GetInt("Speaker") == 1 && !this.IsMobile())
		{
			this.audio.PlayOneShot(this.click_BtnSound);
		}
		if (!this.IsMobile())
		{
			if (this.btn_type == "left")
			{
				this.leftArrow_guitexture.texture = this.leftArrow_tex2d[1];
			}
			else if (this.btn_type == "right")
			{
				this.rightArrow_guitexture.texture = this.rightArrow_tex2d[1];
			}
		}
	}

	public virtual void OnMouseExit()
	{
		if (!this.IsMobile())
		{
			if (this.btn_type == "left")
			{
				this.leftArrow_guitexture.texture = this.leftArrow_tex2d[0];
			}
			else if (this.btn_type == "right")
			{
				this.rightArrow_guitexture.texture = this.rightArrow_tex2d[0];
			}
		}
	}

	public virtual void leftarrow()
	{
		// Going left from page 0 stays on page 0.
		lockandunlocklevels.current_page--;
		if (lockandunlocklevels.current_page <= 0)
		{
			lockandunlocklevels.current_page = 0;
		}
		UnityEngine.Debug.Log("left = " + lockandunlocklevels.current_page);
		// Example: current_page 2 gives first level 20, so slots 0-9 show levels 20-29.
		lockandunlocklevels.left_and_right_no = lockandunlocklevels.current_page * 10;
		// selectshower_texture2d_normal needs one picture per page, which is four entries.
		this.selectshower_guitexture.texture = this.selectshower_texture2d_normal[lockandunlocklevels.current_page];
		this.i = 0;
		for (; this.i < 10; this.i++)
		{
			// This matches Start but adds the page offset. For example, with unlock_levels 12 on
			// page 1, slots 0 and 1 (levels 10 and 11) open, and slots 2 to 9 lock. The stars are
			// switched on again because an earlier page may have hidden them.
			if (this.i + lockandunlocklevels.left_and_right_no < lockandunlocklevels.unlock_levels)
			{
				this.levels_guitexture[this.i].texture = this.levels_normal[this.i + lockandunlocklevels.left_and_right_no];
				this.star_guitexture[this.i].texture = this.star_texture2d[UnityEngine.PlayerPrefs.GetInt("stars" + (this.i + lockandunlocklevels.left_and_right_no))];
				this.star_guitexture[this.i].active = true;
				continue;
			}
			this.levels_guitexture[this.i].texture = this.lock_normal;
			this.star_guitexture[this.i].active = false;
		}
	}

	public virtual void rightarrow()
	{
		lockandunlocklevels.current_page++;
		// Going right from page 3 stays on page 3.
		if (lockandunlocklevels.current_page >= 3)
		{
			lockandunlocklevels.current_page = 3;
		}
		UnityEngine.Debug.Log("right = " + lockandunlocklevels.current_page);
		lockandunlocklevels.left_and_right_no = lockandunlocklevels.current_page * 10;
		this.selectshower_guitexture.texture = this.selectshower_texture2d_normal[lockandunlocklevels.current_page];
		this.i = 0;
		for (; this.i < 10; this.i++)
		{
			if (this.i + lockandunlocklevels.left_and_right_no < lockandunlocklevels.unlock_levels)
			{
				this.levels_guitexture[this.i].texture = this.levels_normal[this.i + lockandunlocklevels.left_and_right_no];
				this.star_guitexture[this.i].texture = this.star_texture2d[UnityEngine.PlayerPrefs.GetInt("stars" + (this.i + lockandunlocklevels.left_and_right_no))];
				this.star_guitexture[this.i].active = true;
				continue;
			}
			this.levels_guitexture[this.i].texture = this.lock_normal;
			this.star_guitexture[this.i].active = false;
		}
	}

	public virtual bool IsMobile()
	{
		return UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android;
	}
}
[System.Serializable]
public class menubtns : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// "play" loads the "select level" scene, and "more" opens an external web page.
	/// </summary>
	public string btn_type;

	public UnityEngine.GUITexture level_guitexture;

	public UnityEngine.Texture2D[] level_tex2d;

	public UnityEngine.AudioClip click_BtnSound;

	public menubtns()
	{
	}

	public virtual void Update()
	{
		if (UnityEngine.Input.touchCount > 0)
		{
			foreach (UnityEngine.Touch touch in UnityEngine.Input.touches)
			{
				// The button is highlighted when a touch begins on it. When the touch ends, the
				// action fires only if the touch is still inside, and the texture resets either
				// way.
				if (touch.phase == UnityEngine.TouchPhase.Began && this.level_guitexture.HitTest(touch.position))
				{
					this.level_guitexture.texture = this.level_tex2d[1];
					if (UnityEngine.PlayerPrefs.GetInt("Speaker") == 1)
					{
						this.audio.PlayOneShot(this.click_BtnSound);
					}
				}
				if (touch.phase == UnityEngine.TouchPhase.Ended)
				{
					if (this.level_guitexture.HitTest(touch.position))
					{
						if (this.btn_type == "play")
						{
							UnityEngine.Application.LoadLevel("select level");
						}
						else if (this.btn_type == "more")
						{
							UnityEngine.Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
						}
					}
					this.level_guitexture.texture = this.level_tex2d[0];
				}
			}
		}
	}

	public virtual void OnMouseEnter()
	{
		if (UnityEngine.PlayerPrefs.GetInt("Speaker") == 1 && !this.IsMobile())
		{
			UnityEngine.Debug.Log("sound play");
			this.audio.PlayOneShot(this.click_BtnSound);
		}
		if (!this.IsMobile())
		{
			this.level_guitexture.texture = this.level_tex2d[1];
		}
	}

	public virtual void OnMouseExit()
	{
		if (!this.IsMobile())
		{
			this.level_guitexture.texture = this.level_tex2d[0];
		}
	}

	public virtual void OnMouseUp()
	{
		if (!this.IsMobile())
		{
			if (this.btn_type == "play")
			{
				UnityEngine.Application.LoadLevel("select level");
			}
			else if (this.btn_type == "more")
			{
				UnityEngine.Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
			}
		}
	}

	public virtual bool IsMobile()
	{
		return UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android;
	}
}
/// <summary>
/// levelsno is this slot's 1-based number, from 1 to 10. For example, slot 1 on page 0 is open when
/// 1 &lt;= unlock_levels, and it reads its stars from "stars0".
/// </summary>
[System.Serializable]
public class LevelButton : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUITexture level_guitexture;

	public UnityEngine.Texture2D[] level_tex2d;

	public UnityEngine.Texture2D[] lock_tex2d;

	public UnityEngine.GUITexture star_guitexture;

	public UnityEngine.Texture2D[] star_texture2d_normal;

	public UnityEngine.Texture2D[] star_texture2d_selector;

	private int unlock_levels;

	public UnityEngine.GUITexture loading_guitexture;

	public int levelsno;

	public UnityEngine.AudioClip click_BtnSound;

	public virtual void Start()
	{
		// The unlock count is read once, so it does not pick up changes made later in the scene.
		this.unlock_levels = UnityEngine.PlayerPrefs.GetInt("unlock_levels");
	}

	public virtual void Update()
	{
		if (UnityEngine.Input.touchCount > 0)
		{
			foreach (UnityEngine.Touch touch in UnityEngine.Input.touches)
			{
				if (touch.phase == UnityEngine.TouchPhase.Began && this.level_guitexture.HitTest(touch.position))
				{
					this.touchdown();
				}
				if (touch.phase == UnityEngine.TouchPhase.Ended)
				{
					if (this.level_guitexture.HitTest(touch.position))
					{
						this.touchup();
					}
					this.touchexit();
				}
			}
		}
		// On Android, the back key goes to the first scene.
		if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android && UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Escape))
		{
			UnityEngine.Application.LoadLevel(0);
		}
	}

	public virtual void OnMouseUp()
	{
		if (!this.IsMobile())
		{
			this.touchup();
		}
	}

	public virtual void OnMouseEnter()
	{
		if (!this.IsMobile())
		{
			this.touchdown();
		}
	}

	public virtual void OnMouseExit()
	{
		if (!this.IsMobile())
		{
			this.touchexit();
		}
	}

	public virtual void touchexit()
	{
		// level_tex2d holds a normal and a pressed picture for each page, at index 2×page and
		// 2×page+1. Any offset other than 0, 10, 20 or 30 leaves the picture unchanged.
		if (this.levelsno + lockandunlocklevels.left_and_right_no <= this.unlock_levels)
		{
			if (lockandunlocklevels.left_and_right_no == 0)
			{
				this.level_guitexture.texture = this.level_tex2d[0];
			}
			else
			{
				if (lockandunlocklevels.left_and_right_no == 10)
				{
					this.level_guitexture.texture = this.level_tex2d[2];
				}
				else
				{
					if (lockandunlocklevels.left_and_right_no == 20)
					{
						this.level_guitexture.texture = this.level_tex2d[4];
					}
					else
					{
						if (lockandunlocklevels.left_and_right_no == 30)
						{
							this.level_guitexture.texture = this.level_tex2d[6];
						}
					}
				}
			}
			// Subtracting 1 turns the 1-based level number into the 0-based key used for saving
			// stars.
			this.star_guitexture.texture = this.star_texture2d_normal[UnityEngine.PlayerPrefs.GetInt("stars" + (this.levelsno + lockandunlocklevels.left_and_right_no - 1))];
		}
		else
		{
			// A locked slot hides its star and shows the lock picture.
			this.star_guitexture.active = false;
			this.level_guitexture.texture = this.lock_tex2d[0];
		}
	}

	public virtual void touchdown()
	{
		if (UnityEngine.PlayerPrefs.GetInt("Speaker") == 1)
		{
			this.audio.PlayOneShot(this.click_BtnSound);
		}
		if (this.levelsno + lockandunlocklevels.left_and_right_no <= this.unlock_levels)
		{
			if (lockandunlocklevels.left_and_right_no == 0)
			{
				this.level_guitexture.texture = this.level_tex2d[1];
			}
			else
			{
				if (lockandunlocklevels.left_and_right_no == 10)
				{
					this.level_guitexture.texture = this.level_tex2d[3];
				}
				else
				{
					if (lockandunlocklevels.left_and_right_no == 20)
					{
						this.level_guitexture.texture = this.level_tex2d[5];
					}
					else
					{
						if (lockandunlocklevels.left_and_right_no == 30)
						{
							this.level_guitexture.texture = this.level_tex2d[7];
						}
					}
				}
			}
			// This is the same star lookup as touchexit, but it uses the pressed-star pictures.
			this.star_guitexture.texture = this.star_texture2d_selector[UnityEngine.PlayerPrefs.GetInt("stars" + (this.levelsno + lockandunlocklevels.left_and_right_no - 1))];
		}
		else
		{
			this.star_guitexture.active = false;
			this.level_guitexture.texture = this.lock_tex2d[1];
		}
	}

	public virtual void touchup()
	{
		UnityEngine.Debug.Log("levelsno" + (this.levelsno + lockandunlocklevels.left_and_right_no) + "  unlock_levels   " + this.unlock_levels);
		// levelsno stays the slot number, as touchexit adds the page offset after this. Example:
		// slot 4 on page 2 loads "levelnos_24".
		if (this.levelsno + lockandunlocklevels.left_and_right_no <= this.unlock_levels)
		{
			UnityEngine.Application.LoadLevel("levelnos_" + (this.levelsno + lockandunlocklevels.left_and_right_no));
			// The scene loads after this frame, so the loading image is shown until the switch
			// happens.
			this.loading_guitexture.active = true;
		}
	}

	public virtual bool IsMobile()
	{
		return UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android;
	}
}
