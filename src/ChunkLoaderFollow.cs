using UnityEngine;

public class ChunkLoaderFollow : MonoBehaviour
{
	public GameObject player;

	// Update is called once per frame
	void Update () {
		// Follows the player on X and Z only, with height pinned at 0.
		Vector3 chunkLoader = new Vector3 (player.transform.position.x, 0, player.transform.position.z);
		transform.position = chunkLoader;
	}
}
