/*
 * Spawns waves of enemies whenever the number of tagged enemies falls to a threshold. FixedUpdate
 * refreshes the list of objects tagged Enemy, and Update reads that list to decide when to start
 * the delayed Spawn coroutine or the immediate Spawn2 burst. Spawnbool and Spawnbool2 act as
 * arming flags: they are set in a frame where enemies exist above the threshold and cleared once a
 * wave fires, so each drop triggers one wave.
 */
using System;

[System.Serializable]
public class spawnenemy : UnityEngine.MonoBehaviour
{
	public int GameMode;

	public UnityEngine.Transform[] spawnPoints;

	public UnityEngine.GameObject[] enemyPrefabs;

	public UnityEngine.GameObject[] enemyPrefabs2;

	public int amountEnemies;

	public float yieldTimeMin;

	public float yieldTimeMax;

	public int inimigosmortos;

	public UnityEngine.Transform Mira;

	public UnityEngine.GameObject[] enemies;

	public int ac;

	public int ac2;

	public int aai;

	public bool Spawnbool;

	public bool Spawnbool2;

	public bool Spawning;

	public spawnenemy()
	{
		// Default wave size, which a value saved on the component replaces.
		this.amountEnemies = 20;
	}

	public virtual void Start()
	{
	}

	public virtual void Awake()
	{
	}

	public virtual void FixedUpdate()
	{
		this.inimigosmortos = UnityEngine.PlayerPrefs.GetInt("inimigosmortos");
		this.enemies = UnityEngine.GameObject.FindGameObjectsWithTag("Enemy");
	}

	public virtual void Update()
	{
		var i = 0;
		// After this loop i equals enemies.Length, and Spawnbool is armed only if at least one
		// enemy exists; ac ends on the last index.
		for (; i < this.enemies.Length; i++)
		{
			this.ac = i;
			if (i == 0)
			{
				this.Spawnbool = true;
			}
		}
		// Fires once the count has dropped to zero after being armed; Spawning keeps a second
		// coroutine from starting while one is still running.
		if (this.Spawnbool == true && i == 0 && !this.Spawning)
		{
			this.StartCoroutine(this.Spawn());
			this.Spawnbool = false;
			UnityEngine.Debug.Log("IIIIIIIIIINNNNNNNNNNNNNNVVVVVVk");
		}
		var j = 0;
		// Same pattern with threshold aai: with aai = 5, a frame with 7 enemies arms Spawnbool2,
		// and when the count reaches exactly 5, Spawn2 creates amountEnemies - 5 enemies at once.
		for (; j < this.enemies.Length; j++)
		{
			this.ac2 = j;
			if (j == this.aai)
			{
				this.Spawnbool2 = true;
			}
		}
		if (this.Spawnbool2 == true && j == this.aai)
		{
			this.Spawn2();
			this.Spawnbool2 = false;
			UnityEngine.Debug.Log("IIIIIIIIIINNNNNNNNNNNNNNVVVVVVk");
		}
	}

	public virtual System.Collections.IEnumerator Spawn()
	{
		this.Spawnbool = false;
		this.Spawning = true;
		for (var a = 0; a < this.amountEnemies; a++)
		{
			// Each enemy waits a random delay between yieldTimeMin and yieldTimeMax; the integer
			// Range calls below exclude the upper bound, so the indices stay inside the arrays.
			yield return new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(this.yieldTimeMin, this.yieldTimeMax));
			var prefab = this.enemyPrefabs[UnityEngine.Random.Range(0, this.enemyPrefabs.Length)];
			var spawnPoint = this.spawnPoints[UnityEngine.Random.Range(0, this.spawnPoints.Length)];
			UnityEngine.Object.Instantiate(prefab, spawnPoint.position, this.Mira.rotation);
		}
		this.Spawning = false;
	}

	public virtual void Spawn2()
	{
		UnityEngine.Debug.Log("AA12");
		this.Spawnbool = false;
		for (var a = 0; a < this.amountEnemies - this.aai; a++)
		{
			var prefab = this.enemyPrefabs[UnityEngine.Random.Range(0, this.enemyPrefabs.Length)];
			var spawnPoint = this.spawnPoints[UnityEngine.Random.Range(0, this.spawnPoints.Length)];
			UnityEngine.Object.Instantiate(prefab, spawnPoint.position, Mira.rotation);
			UnityEngine.Debug.Log("AA1");
		}
	}

	public virtual void Main()
	{
	}
}
