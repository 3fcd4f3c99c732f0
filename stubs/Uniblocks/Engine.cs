// Replaces the Uniblocks voxel engine with a small world of its own: flat ground of unit voxels at
// y <= 0 (each centred on its index), empty above, the changes kept apart from the ground and saved
// as plain text under Application.persistentDataPath, one file per world.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Uniblocks
{
public class Engine : MonoBehaviour
{
	const ushort GroundBlock = 1;

	// The world's name, which names its save file; the start sets it to the scene's.
	public string WorldName;

	static string worldName;
	static Dictionary<Index, ushort> changes = new Dictionary<Index, ushort>();
	static Dictionary<ushort, GameObject> blocks = new Dictionary<ushort, GameObject>();

	static string SavePath { get { return Path.Combine(Application.persistentDataPath, worldName + ".txt"); } }

	// Loads the world's saved changes; what was not saved is gone.
	void Start()
	{
		worldName = WorldName;
		changes.Clear();
		blocks.Clear();
		if (File.Exists(SavePath))
		{
			foreach (string line in File.ReadAllLines(SavePath))
			{
				string[] v = line.Split(' ');
				changes[new Index(int.Parse(v[0]), int.Parse(v[1]), int.Parse(v[2]))] = ushort.Parse(v[3]);
			}
		}
		gameObject.AddComponent<VoxelCollider>();
	}

	internal static ushort GetVoxel(Index index)
	{
		ushort id;
		if (changes.TryGetValue(index, out id))
		{
			return id;
		}
		return index.y <= 0 ? GroundBlock : (ushort)0;
	}

	internal static void SetVoxel(Index index, ushort id)
	{
		Debug.Log("Voxel " + index + ": " + GetVoxel(index) + " -> " + id);
		changes[index] = id;
	}

	// The block type's object, with its VoxelEvents.
	public static GameObject GetVoxelGameObject(ushort id)
	{
		GameObject block;
		if (!blocks.TryGetValue(id, out block))
		{
			block = new GameObject("block_" + id);
			block.AddComponent<VoxelEvents>();
			block.SetActive(false);
			blocks[id] = block;
		}
		return block;
	}

	// The first solid voxel along the ray within range, stepping voxel by voxel, or null.
	public static VoxelInfo VoxelRaycast(Vector3 origin, Vector3 direction, float range, bool ignoreTransparent)
	{
		Vector3 dir = direction.normalized;
		float[] o = { origin.x + 0.5f, origin.y + 0.5f, origin.z + 0.5f }, d = { dir.x, dir.y, dir.z };
		int[] cell = new int[3], step = new int[3];
		float[] next = new float[3], delta = new float[3];
		for (int i = 0; i < 3; i++)
		{
			cell[i] = (int)Math.Floor(o[i]);
			step[i] = Math.Sign(d[i]);
			delta[i] = d[i] == 0 ? float.PositiveInfinity : Math.Abs(1 / d[i]);
			next[i] = d[i] > 0 ? (cell[i] + 1 - o[i]) * delta[i] : d[i] < 0 ? (o[i] - cell[i]) * delta[i] : float.PositiveInfinity;
		}
		float t = 0;
		Index before = new Index(cell[0], cell[1], cell[2]);
		while (t <= range)
		{
			Index index = new Index(cell[0], cell[1], cell[2]);
			if (GetVoxel(index) != 0)
			{
				return new VoxelInfo(index, before, origin + dir * t, t);
			}
			before = index;
			int axis = next[0] < next[1] ? (next[0] < next[2] ? 0 : 2) : (next[1] < next[2] ? 1 : 2);
			cell[axis] += step[axis];
			t = next[axis];
			next[axis] += delta[axis];
		}
		return null;
	}

	public static void SaveWorld()
	{
		List<string> lines = new List<string>();
		foreach (KeyValuePair<Index, ushort> change in changes)
		{
			lines.Add(change.Key.x + " " + change.Key.y + " " + change.Key.z + " " + change.Value);
		}
		Directory.CreateDirectory(Application.persistentDataPath);
		File.WriteAllLines(SavePath, lines);
		Debug.Log("World " + worldName + " saved");
	}

	public static void SaveWorldInstant()
	{
		SaveWorld();
	}
}

// The world's own collider, so that Physics.Raycast and the character controller meet its blocks.
internal class VoxelCollider : Collider
{
	public override bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
	{
		hitInfo = new RaycastHit();
		VoxelInfo info = Engine.VoxelRaycast(ray.origin, ray.direction, maxDistance, false);
		if (info == null)
		{
			return false;
		}
		hitInfo.point = info.point;
		hitInfo.distance = info.distance;
		hitInfo.collider = this;
		return true;
	}
}

internal struct Index
{
	public int x, y, z;

	public Index(int x, int y, int z)
	{
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public override string ToString()
	{
		return "(" + x + ", " + y + ", " + z + ")";
	}
}

// A voxel that a ray met, and the empty voxel just before it on the ray.
public class VoxelInfo
{
	internal Index index;
	internal Index adjacentIndex;
	internal Vector3 point;
	internal float distance;

	internal VoxelInfo(Index index, Index adjacentIndex, Vector3 point, float distance)
	{
		this.index = index;
		this.adjacentIndex = adjacentIndex;
		this.point = point;
		this.distance = distance;
	}

	public ushort GetVoxel()
	{
		return Engine.GetVoxel(index);
	}
}
}
