using UnityEngine;

public class VidasController : MonoBehaviour {
	
	public Texture2D vidas1;
	public Texture2D vidas2;
	public Texture2D vidas3;
	
	/// <summary>
	/// Static, so the count survives scene loads and is shared by all instances.
	/// </summary>
	public static int vidas = 3;

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		switch (vidas) {
			case 3:
				guiTexture.texture = vidas3;
				break;
			case 2:
				guiTexture.texture = vidas2;
				break;
			case 1:
				guiTexture.texture = vidas1;
				break;
			// At zero lives the last texture shown stays; any value outside 0 to 3 is also
			// ignored.
			case 0:
				break;
		}
	}
}
