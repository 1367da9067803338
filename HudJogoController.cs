using UnityEngine;

public class HudJogoController : MonoBehaviour {

	private JogoController jogoControler; 

	// Use this for initialization
	void Start () {
		
		jogoControler = FindObjectOfType(typeof(JogoController)) as JogoController;

	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetKeyDown(KeyCode.Escape)) {
			
			// Escape toggles pause, so pressing it again resumes.
			jogoControler.PauseGame();
			
		}
	
	}
	
	void OnGUI() {
		
		// The pause buttons are drawn only while paused, starting at 20% of the screen height.
		if(!jogoControler.JogoEstahPausado()) return;
		
		GUILayout.BeginArea(new Rect((Screen.width/2)-(120/2),Screen.height-(0.8f * Screen.height),120,Screen.height));
		
		if(GUILayout.Button ("Resume"))  {
			
			jogoControler.PauseGame();
			
		}

		GUILayout.Space (13);	
		
		if(GUILayout.Button ("Exit to Menu"))  {

			Debug.Log ("Saida");
			
			// Unpausing first restores timeScale to 1; otherwise the menu scene would load with
			// time frozen.
			jogoControler.PauseGame();
		
			Application.LoadLevel("MenuPrincipal");
			
		}
		
		GUILayout.EndArea();
	}

}
