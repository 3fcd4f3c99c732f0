using UnityEngine;

public class PortalTexture : MonoBehaviour {

	public Renderer rend;
	public float scrollSpeed = 0.15f;

	// Use this for initialization
	void Start () {
		rend = GetComponent<Renderer> ();	
	}
	
	// Update is called once per frame
	void Update () {
		// The offset grows without limit, so the scrolling depends on the texture wrapping.
		// Reading material creates a per-renderer copy.
		float offset = Time.time * scrollSpeed;
		rend.material.SetTextureOffset ("_MainTex", new Vector2 (offset, 0));
	}

}
