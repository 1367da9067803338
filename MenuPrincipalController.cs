/*
 * Draws the main menu with Unity's immediate-mode GUI: a logo scaled to the screen width, then a
 * button column chosen by menuAtual, which the buttons switch between main, options and credits.
 * The volume is read from player preferences at start, or stored as 1 if absent, edited with a
 * slider and written back only when Save is pressed.
 */
using UnityEngine;

public class MenuPrincipalController : MonoBehaviour {

	public Menus menuAtual;
	
	public string textoCreditos;
	
	public Texture logoJogo;
	
	public GUISkin aparenciaASerUtilizada;
	
	private float volumeCorrente = 1f;

	// Use this for initialization
	void Start () {

		// Seeding the key here means the game scene, which reads volumeCorrente every frame, finds
		// a value even before the player saves.
		if(PlayerPrefs.HasKey("volumeCorrente")) {
		
			volumeCorrente = PlayerPrefs.GetFloat("volumeCorrente");	
		
		}			
		else {
				
			PlayerPrefs.SetFloat("volumeCorrente",volumeCorrente);
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI () {

		GUI.skin = aparenciaASerUtilizada;
		MenusJogo();
	}

	private void MenusJogo() {
			
		// imagem que serve como logo do jogo
		Vector2 tamanhoDaImagem = GetPixelsAbsolutos(new Vector2(60,30));	

		GUI.DrawTexture(new Rect((Screen.width/2)-(tamanhoDaImagem.x/2),0,tamanhoDaImagem.x,tamanhoDaImagem.y),logoJogo);

		// menus do jogo

		switch(menuAtual) {

		case Menus.MenuPrincipal:

			// area que mantem os botoes centralizados e abaixo da imagem
			GUILayout.BeginArea(new Rect((Screen.width/2)-(120/2),tamanhoDaImagem.y,120,Screen.height));
			
			if(GUILayout.Button ("Play"))  {
				Application.LoadLevel("level1");
			}
				
			if(GUILayout.Button ("Options")) {
				menuAtual = Menus.Opcoes;
			}

			if(GUILayout.Button ("Credits")) {
				menuAtual = Menus.Creditos;
			}

			GUILayout.Space (13);	

			if(GUILayout.Button ("Exit"))  {
				Debug.Log ("Saida");
				Application.Quit();
					
			}

			GUILayout.EndArea();
					
		break;
	
		case Menus.Opcoes:

			GUILayout.BeginArea(new Rect((Screen.width/2)-(120/2),tamanhoDaImagem.y,100,Screen.height));
			
			GUILayout.Label("Options");

			GUILayout.Space(3);
			
			GUILayout.Label("Volume");
			
			GUILayout.Space(3);
				
			// The slider changes only the field; the stored preference keeps its old value until
			// Save is pressed.
			volumeCorrente = GUILayout.HorizontalSlider(volumeCorrente,0,1);
			
			GUILayout.Space(3);
			
			if(GUILayout.Button ("Save")) {
		
				SalvaPreferencias();			
			}

			GUILayout.Space(13);
			
			if(GUILayout.Button ("Back"))  {
				menuAtual = Menus.MenuPrincipal;
			}

			GUILayout.EndArea();
						
			break;

		case Menus.Creditos:

			GUILayout.BeginArea(new Rect((Screen.width/2)-(300/2),tamanhoDaImagem.y/2,300,Screen.height));

			GUILayout.TextArea(textoCreditos);
			
			GUILayout.Space(13);
							
			if(GUILayout.Button ("Back"))  {
				menuAtual = Menus.MenuPrincipal;
			}

			GUILayout.EndArea();

			break;
		}
		


	}


	private void SalvaPreferencias() {
							
		PlayerPrefs.SetFloat("volumeCorrente",volumeCorrente);
		
	}


	private Vector2 GetPixelsAbsolutos(Vector2 pixels) {
		Vector2 resultado = Vector2.zero;
		resultado.x = pixels.x * Screen.width/100;
		// Both axes scale by screen width, as a percentage: on an 800-wide screen, (60,30) becomes
		// (480,240), keeping the logo's proportions.
		resultado.y = pixels.y * Screen.width/100;
		return resultado;
	}

}
