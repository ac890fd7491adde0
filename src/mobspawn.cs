/*
 * Spawns amountEnemies enemies one at a time, each after a random wait, picking a random prefab
 * and a random spawn point.
 */
using UnityEngine;
using System.Collections;

public class mobspawn : MonoBehaviour
{
public Transform[] spawnPoints;
public GameObject[] enemyPrefabs;
public int i;

public int amountEnemies = 20;
public int yieldTimeMin = 3;
public int yieldTimeMax = 5;

void Start()
{
StartCoroutine("Spawnblock");
}

IEnumerator Spawnblock()
{
for (i = 0; i < amountEnemies; i++)
{	yield return new WaitForSeconds(Random.Range(yieldTimeMin, yieldTimeMax));
	var go = enemyPrefabs[Random.Range(0, enemyPrefabs.Length)];
        var pos = spawnPoints[Random.Range (0 , spawnPoints.Length)];
        Instantiate(go, pos.position, pos.rotation);
}
		
}
}
