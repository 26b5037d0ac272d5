/*
 * Spawns a copy of the prefab indexed by the saved PlayerSelecionado, at its own position and
 * rotation.
 */
using System;

[System.Serializable]
public class spawnplayer : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject[] playerPrefabs;

	public virtual void Start()
	{
		UnityEngine.Object.Instantiate(this.playerPrefabs[UnityEngine.PlayerPrefs.GetInt("PlayerSelecionado")], this.transform.position, this.transform.rotation);
	}
}
