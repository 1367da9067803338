/*
 * Applies the saved volume to every audio source each frame and toggles pause by switching the
 * time scale between 0 and 1.
 */
using UnityEngine;

public class JogoController : MonoBehaviour {

	private bool estahPausado;
	
	private AudioSource[] audiosJogo;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Searched each frame, so sources created later also get the saved volume.
		audiosJogo = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		
		foreach (AudioSource audio in audiosJogo)
		{
			audio.volume = PlayerPrefs.GetFloat("volumeCorrente");
		}
		
	}
	
	
	
	public void PauseGame() {
		
		if(estahPausado) {
	
			estahPausado = false;
			Time.timeScale = 1;
			
		}
		else {
		
			estahPausado = true;
			Time.timeScale = 0;
			
		}
		
	}
	
	
	public bool JogoEstahPausado() {
		
		return estahPausado;	
	}
}
