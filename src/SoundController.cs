/*
 * Plays menu and game music on a looping source and short effects on a one-shot source, each gated
 * by the Constant music or sound setting. Awake keeps the first instance alive across scene loads
 * and destroys any later copy, so callers reach the surviving one.
 */
using UnityEngine;

// ReSharper disable once CheckNamespace
public class SoundController : MonoBehaviour 
{
	
	public AudioClip menuMusic;
	public AudioClip inGame;
	public AudioClip hit;
	public AudioClip btnClickSound;
	public AudioClip btnClickSound2;
    public AudioClip enmeySound;
    public AudioClip PickUp;
    public AudioClip backGround;
    public AudioClip levelComplete;
    public AudioClip menuStart;
    public AudioClip jump;
    public AudioClip gameOver;
    public AudioClip logoSound;
    public AudioClip playButtonSound;
    public AudioSource audioLoop;
	public AudioSource audioPlayOneShoot;
	/// <summary>
	/// The surviving instance; duplicates destroy their whole game object in Awake.
	/// </summary>
	public static SoundController instance_;

	public void Awake()
	{
		if (instance_ == null)
		{
			DontDestroyOnLoad (gameObject);
			instance_ = this;
		}
		else if(instance_ != this)
		{
			Destroy (gameObject);
		}
	}

	// Use this for initialization
	void Start () 
	{
	}

    /// <summary>
    /// When music is off, nothing changes, so a clip already playing on the loop source keeps
    /// playing.
    /// </summary>
    public void MenuMusicPlay()
    {
        if (Constant.IsMusicOn())
        {
            audioLoop.clip = menuMusic;
            audioLoop.Play();
        }
    }
    public void BackGround()
    {
        if (Constant.IsMusicOn())
        {
            audioLoop.clip = inGame;
            audioLoop.Play();
        }
    }
    public void BackGround2()
    {
        if (Constant.IsMusicOn())
        {
            audioLoop.clip = backGround;
            audioLoop.Play();
        }
    }


    public void StopMusicPlay()
	{
		// Stop resets playback, so a later ResumeMusicPlay does not continue from the old position
		// the way it does after PauseMusicPlay.
		audioLoop.Stop ();
		audioLoop.Pause ();
	}

	public void PauseMusicPlay ()
	{
		audioLoop.Pause();
	}

	public void ResumeMusicPlay ()
	{
		audioLoop.UnPause ();
	}

	public void ButtonClickPlay()
	{
		if (Constant.IsSoundOn ())
		{
			// The second argument is the volume scale; most effects use 1, while Logo,
			// LevelComplete and Playbtn use 2.
			audioPlayOneShoot.PlayOneShot(btnClickSound, 1);
		}
	}
    public void ButtonClickPlay2()
    {
        if (Constant.IsSoundOn())
        {
            audioPlayOneShoot.PlayOneShot(btnClickSound2, 1);
        }
    }
    public void MenuStart()
    {
        if (Constant.IsSoundOn())
        {
            audioPlayOneShoot.PlayOneShot(menuStart, 1);
        }
    }
    public void Jump()
    {
        if (Constant.IsSoundOn())
        {
            audioPlayOneShoot.PlayOneShot(jump, 1);
        }
    }
    
    public void Hit()
    {
        if (Constant.IsSoundOn())
        {
            audioPlayOneShoot.PlayOneShot(hit, 1);
        }
    }
    /// <summary>
    /// Called by ScreenShotTake when a capture is recorded.
    /// </summary>
    public void GameOver()
    {
        if (Constant.IsSoundOn())
        {
            audioPlayOneShoot.PlayOneShot(gameOver, 1);
        }
    }
    public void Logo()
    {
        if (Constant.IsSoundOn())
        {
            audioPlayOneShoot.PlayOneShot(logoSound, 2);
        }
    }
    public void LevelComplete()
    {
        if (Constant.IsSoundOn())
        {
            audioPlayOneShoot.PlayOneShot(levelComplete, 2);
        }
    }
    public void Playbtn()
    {
        if (Constant.IsSoundOn())
        {
            audioPlayOneShoot.PlayOneShot(playButtonSound, 2);
        }
    }
}
