using UnityEngine;

// The game's music, effects and ambience with their volumes. Also on Main.ambientSound, which receives PlayAmbient/StopAmbient.
public class SoundControl : MonoBehaviour
{
	public float volumeMusic = 1.0f;
	public float volumeEffects = 1.0f;
	public float volumeAmbience = 1.0f;
	
	// Start the page's theme when a scene is entered and no music plays.
	[HideInInspector] public bool audioPlayPageTheme = false;
	[HideInInspector] public bool audioSilence = false;
	
	public AudioSource mainTheme;
	public AudioSource audioSource;
	public AudioSource ambienceSource;
	
	// The effects by number (PlaySFX), the themes by page number, the ambience by scene name.
	public AudioClip[] sfx;
	public AudioClip[] pageThemes;
	public AudioClip[] ambience;
	
	public AudioClip audioTurnPage;
	public AudioClip audioBlinkPanel;
	public AudioClip audioUI_NoteLeftUp;
	public AudioClip audioUI_NoteLeftDown;
	public AudioClip audioUI_NoteRightUp;
	public AudioClip audioUI_NoteRightDown;
	public AudioClip audioTimeTravel;
	public AudioClip audioNewsJingle;
	public AudioClip audioSarahShower;
	public AudioClip audioSarahShowerVoice;
	public AudioClip audioSnippetHeartbeat;
	public AudioClip audioDeathEffect;
	public AudioClip audioShockEffect;
	public AudioClip audioTinnitusExtended;
	public AudioClip audioCutThroat;
	public AudioClip audioCarSignal;
	public AudioClip audioFinalCrash;
	
	public void OnMusicSliderChange(float volume)
	{
		volumeMusic = volume;
		mainTheme.volume = volume;
	}
	
	public void OnEffectsSliderChange(float volume)
	{
		volumeEffects = volume;
		audioSource.volume = volume;
	}
	
	public void OnAmbienceSliderChange(float volume)
	{
		volumeAmbience = volume;
		ambienceSource.volume = volume;
	}
	
	public void PlaySFX(int number)
	{
		audioSource.PlayOneShot(sfx[number]);
	}
	
	public void PlaySpecialSFX(AudioClip clip)
	{
		audioSource.PlayOneShot(clip);
	}
	
	public void PlayGUISFX(AudioClip clip)
	{
		audioSource.PlayOneShot(clip);
	}
	
	public void StopSFX(bool fade = false)
	{
		audioSource.Stop();
	}
	
	// The theme of the page that the scene or hotspot is on.
	public void PlayMusic(GameObject sceneObject)
	{
		GameObject scene = SceneOf(sceneObject);
		
		if (scene != null)
		{
			mainTheme.clip = pageThemes[int.Parse(scene.transform.parent.name.Remove(0, 4))];
			mainTheme.Play();
		}
	}
	
	public void StopMusic(bool fade = false)
	{
		mainTheme.Stop();
	}
	
	public void PlayAmbient(GameObject sceneObject)
	{
		GameObject scene = SceneOf(sceneObject);
		
		if (scene == null)
		{
			return;
		}
		
		foreach (AudioClip clip in ambience)
		{
			if (clip.name == "Ambience_" + scene.name)
			{
				ambienceSource.clip = clip;
				ambienceSource.Play();
			}
		}
		
		if (audioPlayPageTheme && !mainTheme.isPlaying)
		{
			PlayMusic(scene);
		}
	}
	
	public void StopAmbient(GameObject sceneObject)
	{
		ambienceSource.Stop();
	}
	
	// A scene, a hotspot or a marker in it; null or anything else means the scene Ben is in.
	private GameObject SceneOf(GameObject sceneObject)
	{
		for (Transform t = sceneObject != null ? sceneObject.transform : null; t != null; t = t.parent)
		{
			if (t.GetComponent<Scene>() != null)
			{
				return t.gameObject;
			}
		}
		
		return Camera.main.GetComponent<PanelControl>().currentScene;
	}
}
