using UnityEngine;

/// <summary>
/// End-of-game screen; menuAtual, textoCreditos and volumeCorrente are never read here.
/// </summary>
public class FimJogoController : MonoBehaviour {

	public Menus menuAtual;
	
	public string textoCreditos;
	
	public Texture logoJogo;
	
	public GUISkin aparenciaASerUtilizada;
	
	private float volumeCorrente = 1f;

	// Use this for initialization
	void Start () {
	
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

		// The logo is centred horizontally at the top; the button area below starts at its height.
		GUI.DrawTexture(new Rect((Screen.width/2)-(tamanhoDaImagem.x/2),0,tamanhoDaImagem.x,tamanhoDaImagem.y),logoJogo);

		// menus do jogo

		GUILayout.BeginArea(new Rect((Screen.width/2)-(120/2),tamanhoDaImagem.y,120,Screen.height));
		// area que mantem os botoes centralizados e abaixo da imagem

			if(GUILayout.Button ("Play New Game"))  {
				// Scene names must match the build settings for LoadLevel to find them.
				Application.LoadLevel("level1");
			}

			GUILayout.Space (13);	

			if(GUILayout.Button("Back to Main Menu")) {
				Application.LoadLevel ("MenuPrincipal");							
			}
		
		GUILayout.EndArea();
		


	}

	private Vector2 GetPixelsAbsolutos(Vector2 pixels) {
	
		Vector2 resultado = Vector2.zero;
		
		resultado.x = pixels.x * Screen.width/100;
		// Height is scaled by Screen.width, not Screen.height, so the logo keeps its 2:1 shape; on
		// an 800-wide screen (60,30) gives 480x240.
		resultado.y = pixels.y * Screen.width/100;
	
		return resultado;
							
	}

}
