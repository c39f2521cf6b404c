/*
 * Keeps one enemy1 instance alive at the scene object named first_inst_point: Start spawns it, and
 * Update spawns a replacement whenever the held one is gone.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
[Serializable]
public class EnemySpawner : MonoBehaviour
{
    public GameObject enemy1;
    private GameObject enemyIns1;
    public bool startInsTopEnemy;
    public virtual void Start()
    {
        enemyIns1 = (GameObject)Object.Instantiate(enemy1, GameObject.Find("first_inst_point").transform.position, Quaternion.identity);
    }

    public virtual void Update()
    {
        var randomIns = Random.Range(0, 5);
        // Destroyed Unity objects compare equal to null, so this triggers after the enemy is
        // destroyed.
        if (enemyIns1 == null)
            enemyIns1 = (GameObject)Object.Instantiate(enemy1, GameObject.Find("first_inst_point").transform.position, Quaternion.identity);
    }

    public virtual void Main()
    {
    }

    public EnemySpawner()
    {
    }

}
