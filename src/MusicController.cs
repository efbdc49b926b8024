/*
 * Keeps one music AudioSource alive across scene loads and fades its volume between 0 and 0.3 in
 * steps of 0.05, one step per frame. Awake claims the static source for the first instance and
 * destroys any later copy. On each scene load, the five menu scenes fade the music in when the
 * "Music" pref is 0, and any other scene fades it out. The toggle flips the pref and fades to
 * match.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class MusicController : MonoBehaviour
{

	private static AudioSource thisAudioSource;
	/// <summary>
	/// Current volume, shared by every instance; each fade leaves it at exactly 0 or 0.3 when it
	/// finishes.
	/// </summary>
	private static float i;

	void Awake ()
	{
		if (!thisAudioSource) {
			thisAudioSource = gameObject.GetComponent<AudioSource> ();
			i = 0f;
		} else {
			Destroy (gameObject);
		}
		DontDestroyOnLoad (gameObject);
	}

	void OnEnable ()
	{
		SceneManager.sceneLoaded += OnSceneLoaded;
	}
 
	void OnDisable ()
	{
		SceneManager.sceneLoaded -= OnSceneLoaded;
	}
 
	void OnSceneLoaded (Scene scene, LoadSceneMode mode)
	{
		if (SceneManager.GetActiveScene ().name != "Main") {
			if (SceneManager.GetActiveScene ().name != "MenuSettings") {
				if (SceneManager.GetActiveScene ().name != "MenuMyDino") {
					if (SceneManager.GetActiveScene ().name != "MenuPlay") {
						if (SceneManager.GetActiveScene ().name != "MenuBuyCoins") {
							// Skips the fade-out when the volume is already 0.
							if (i != 0f) {
								StartCoroutine (BajarVolumenDespacio ());
							}
							return;
						}
					}
				}
			}
		}
		if (PlayerPrefs.GetInt ("Music", 0) == 0) {
			StartCoroutine (SubirVolumenDespacio ());
		}
	}

	public void OnClickToggleMusic ()
	{
		// A stored 0 means music on and 1 means off, so 1 minus the value swaps them: 0 becomes 1
		// and the music fades out.
		PlayerPrefs.SetInt ("Music", 1 - PlayerPrefs.GetInt ("Music", 0));
		if (PlayerPrefs.GetInt ("Music", 0) == 0) {
			StartCoroutine (SubirVolumenDespacio ());
		} else {
			StartCoroutine (BajarVolumenDespacio ());
		}
	}

	IEnumerator BajarVolumenDespacio ()
	{
		//Baja el volumen
		while (i>0f) {
			i -= 0.05f;
			thisAudioSource.volume = i;
			yield return null;
		}
		i = 0f;
	}

	IEnumerator SubirVolumenDespacio ()
	{
		//Sube el volumen
		while (i<0.3f) {
			i += 0.05f;
			thisAudioSource.volume = i;
			yield return null;
		}
		// Float steps of 0.05 can land slightly off 0.3, so the end value is pinned here.
		i = 0.3f;
	}

}
