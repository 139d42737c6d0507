using UnityEngine;

/// <summary>
/// The stage resources: the game root prefab that a run starts from.
/// </summary>
public class PreloadRes : MonoBehaviour
{
	public GameObject objGameMainRoot;
}
