// Replaces the Uniblocks voxel engine's block events and example inventory.
using UnityEngine;

namespace Uniblocks
{
public class VoxelEvents : MonoBehaviour
{
	// Button 0 empties the voxel; button 1 puts the held block into the empty voxel before it.
	public void OnMouseDown(int mouseButton, VoxelInfo voxelInfo)
	{
		if (mouseButton == 0)
		{
			Engine.SetVoxel(voxelInfo.index, 0);
		}
		else if (mouseButton == 1)
		{
			Engine.SetVoxel(voxelInfo.adjacentIndex, ExampleInventory.HeldBlock);
		}
	}
}

public static class ExampleInventory
{
	public static ushort HeldBlock;
}
}
