/*
 * Touch build and break controls for a Uniblocks voxel world. Both actions find the voxel in front
 * of the main camera and call OnMouseDown on a short-lived copy of that voxel type's prefab: 0
 * from breakBlock, 1 from buildBlock. Start moves FPTouchPlayer to the saved X and Z at height 50.
 */
using UnityEngine;

namespace Uniblocks
{
public class BuildBreak : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		if (PlayerPrefs.HasKey ("X")) {
			Vector3 lastPos = new Vector3 (PlayerPrefs.GetInt ("X"), 50, PlayerPrefs.GetInt ("Z"));

			GameObject.Find("FPTouchPlayer").transform.position = lastPos;

		}
	}

	public void breakBlock() {

		VoxelInfo voxelToBreak = Engine.VoxelRaycast (Camera.main.transform.position, Camera.main.transform.forward, 6, false);

        Vector3 forward = transform.TransformDirection(Vector3.forward);

        // Breaking needs both a voxel within 6 units of the camera and a physics hit within 6
        // units along this object's forward direction.
        if (voxelToBreak != null && Physics.Raycast(transform.position, forward, 6f)) 
		{
			GameObject prefabToSpawn = Instantiate (Engine.GetVoxelGameObject (voxelToBreak.GetVoxel ()));
			VoxelEvents voxel = prefabToSpawn.GetComponent<VoxelEvents> ();
			voxel.OnMouseDown (0, voxelToBreak);
			Destroy (prefabToSpawn);


		}




    }
    public void buildBlock() {

		VoxelInfo targetVoxel = Engine.VoxelRaycast (Camera.main.transform.position, Camera.main.transform.forward, 6, false);


		Vector3 forward = transform.TransformDirection(Vector3.forward);

		RaycastHit targetHit;
		if (Physics.Raycast(transform.position, forward, out targetHit, 10f)) 
		{

			

			Vector3 player = GameObject.Find ("FPTouchPlayer").transform.position;
			Vector3 hit = targetHit.point;
			// Building is skipped when the hit point is within 1.25 units of the player.
			if (Vector3.Distance (player, hit) > 1.25f) {
				// The physics ray reaches 10 units but the voxel ray only 6, so targetVoxel can be
				// null here; any exception is caught and logged.
				try {
					GameObject prefabToSpawn = Instantiate (Engine.GetVoxelGameObject (targetVoxel.GetVoxel ()));
					VoxelEvents voxel = prefabToSpawn.GetComponent<VoxelEvents> ();
					voxel.OnMouseDown (1, targetVoxel);
					Destroy (prefabToSpawn);
				} catch (System.Exception) {
					Debug.Log ("ROOM");
				}
			}
		}


    }
}
}
