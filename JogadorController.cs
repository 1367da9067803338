using UnityEngine;

/// <summary>
/// Player behaviour with no logic yet.
/// </summary>
public class JogadorController : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
