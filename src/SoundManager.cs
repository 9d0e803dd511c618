/*
 * A central audio player kept across scenes. The required AudioSource on this object carries
 * background music and one-shot effects, while inGameLoopAudioSource plays one continuous tool
 * sound at a time. Start applies the isSound mute setting, picks menu or game music depending on
 * isMultipleSounds, and then starts playback if needed. Every play method checks that its clip is
 * assigned before using it, and the mute methods silence both sources together.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class SoundManager : Singleton<SoundManager> 
{
	public bool isSound = true;
	public AudioSource inGameLoopAudioSource;
	public bool isMultipleSounds;

	public AudioClip buttonClickSound;

	public AudioClip  characterSelectionSound;

	public AudioClip  tapButtonSound;
	
	public AudioClip cameraSound;

	public AudioClip finalSound;

	public AudioClip pimplePopSound;
	public AudioClip sniffingSound;
	public AudioClip girlSound;
	public AudioClip boySound;
	public AudioClip showerSound;
	public AudioClip soapSound;
	public AudioClip towelSound;
	public AudioClip steamerSound;

	public AudioClip menuBGSound;
	public AudioClip gameBGSound;
	public AudioClip endGameBGSound;
	void Awake() 
	{
		
		DontDestroyOnLoad( gameObject );
	}
	
	void Start ()
	{
		if(!isSound)
		{
			GetComponent<AudioSource>().mute = true;
		}
		else
		{
			GetComponent<AudioSource>().mute = false;
		}



		// These calls only assign the clip; the Play call below is what starts it.
		if(isMultipleSounds)
		{
			PlayMenuBackgroundSound();
		}
		else
		{
			PlayBackgroundSound();
		}


		// Plays only if the source is not already running, for example from Play On Awake.
		if(!GetComponent<AudioSource>().isPlaying)
		GetComponent<AudioSource>().Play();
	}

	public void PlayShowerSound()
	{
		// Stopping first means a new tool sound replaces the previous one instead of overlapping
		// it.
		StopInGameLoop();
		if(showerSound)
		{
			inGameLoopAudioSource.clip = showerSound;
			inGameLoopAudioSource.Play();
		}

	}

	public void PlaySoapSound()
	{
		StopInGameLoop();
		if(soapSound)
		{
			inGameLoopAudioSource.clip = soapSound;
			inGameLoopAudioSource.Play();
		}
	}

	public void PlayTowelSound()
	{
		StopInGameLoop();
		if(towelSound)
		{
			inGameLoopAudioSource.clip = towelSound;
			inGameLoopAudioSource.Play();
		}
	}

	public void PlaySteamerSound()
	{
		StopInGameLoop();
		if(steamerSound)
		{
			inGameLoopAudioSource.clip = steamerSound;
			inGameLoopAudioSource.Play();
		}
	}

	public void StopInGameLoop()
	{
		// Called on its own by tools when they are released or leave the dirt, and it leaves the
		// music source untouched.
		inGameLoopAudioSource.Stop();
	}
	#region Background Sounds

	/// <summary>
	/// These methods only assign the clip and never call Play, so starting playback is left to the
	/// caller, as Start does.
	/// </summary>
	public void PlayBackgroundSound () 
	{
		if(gameBGSound)
		{
			GetComponent<AudioSource>().clip = gameBGSound;
		}
	}

	public void PlayEndGameSound () 
	{
		if(endGameBGSound)
		{
			GetComponent<AudioSource>().clip = endGameBGSound;
		}
	}

	public void PlayMenuBackgroundSound () 
	{
		if(menuBGSound)
		{
			GetComponent<AudioSource>().clip = menuBGSound;
		}
	}
	#endregion

	#region One Shot Sounds
	/// <summary>
	/// PlayOneShot layers the effect over the music on the same source without replacing its clip,
	/// and a muted source also silences these effects.
	/// </summary>
	public void PlayButtonClickSound () 
	{
		if(buttonClickSound)
		{
			GetComponent<AudioSource>().PlayOneShot(buttonClickSound);
		}
	}

	public void PlayCharacterSelectionSound () 
	{
		if(characterSelectionSound)
		{
			GetComponent<AudioSource>().PlayOneShot(characterSelectionSound);
		}
	}

	public void PlayTapButtonSound () 
	{
		if(tapButtonSound)
		{
			GetComponent<AudioSource>().PlayOneShot(tapButtonSound);
		}
	}


	public void PlayCameraSound () 
	{
		if(cameraSound)
		{
			GetComponent<AudioSource>().PlayOneShot(cameraSound);
		}
	}


	public void PlayFinalSound () 
	{
		if(finalSound)
		{
			GetComponent<AudioSource>().PlayOneShot(finalSound);
		}
	}

	#region Game Scenes Sounds
	public void PlayPimplePopSound () 
	{
		if(pimplePopSound)
		{
			GetComponent<AudioSource>().PlayOneShot(pimplePopSound);
		}
	}

	public void PlaySniffSound () 
	{
		if(sniffingSound)
		{
			GetComponent<AudioSource>().PlayOneShot(sniffingSound);
		}
	}
	
	public void PlayGirlSound () 
	{
		if(girlSound)
		{
			GetComponent<AudioSource>().PlayOneShot(girlSound);
		}
	}
	
	public void PlayBoySound () 
	{
		if(boySound)
		{
			GetComponent<AudioSource>().PlayOneShot(boySound);
		}
	}

	

	#endregion

	#region Mute Unmute
	/// <summary>
	/// Mutes the main AudioSource and inGameLoopAudioSource together.
	/// </summary>
	public void PlayMuteSound()
	{
		// isSound is the flag Start reads to decide the initial mute state.
		isSound = false;
		GetComponent<AudioSource>().mute = true;
		inGameLoopAudioSource.mute = true;
	}
	
	public void PlayUnMuteSound () 
	{
		isSound = true;
		GetComponent<AudioSource>().mute = false;
		inGameLoopAudioSource.mute = false;
	}
	#endregion
	#endregion
}
