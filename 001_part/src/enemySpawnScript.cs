using System;
using UnityEngine;

[Serializable]
public class enemySpawnScript : MonoBehaviour
{
    public GameObject enemyPrefab;
    public GameObject spawnArea;
    public float rateOfSpawn = 2.5f;
    public int waveNumber = 1;
    public int spawnedSoFar;
    public int amountOfZombiesPerWave = 10;
    public float minDistanceBetweenSpawns = 1.0f;
    int amountInThisWave;

    Vector3 spawnedEnemyPosition;
    Vector3 positionLastGenerated;

    public int enemiesLeft;

    public float timeSpawnedLast;
    public bool isPaused;
    public GameObject pauseObject;

    public virtual void checkIfPaused()
    {
        pauseObject = GameObject.Find("pauseManager");
        isPaused = pauseObject.GetComponent<pauseScript>().isPaused;
    }

    public virtual void Awake()
    {
        // The wave size is fixed here from the Inspector values, so changing waveNumber after
        // Awake has no effect; for example wave 2 with 10 per wave gives 20.
        amountInThisWave = waveNumber * amountOfZombiesPerWave;
    }

    public virtual void spawnUntilDone()
    {
        checkIfPaused();
        // Spawns at most one enemy per call, and only once more than rateOfSpawn seconds have
        // passed since the last spawn.
        if (!isPaused && spawnedSoFar < amountInThisWave && Time.time - timeSpawnedLast > rateOfSpawn)
        {
            spawnedSoFar++;
            spawnRandomEnemy();
        }
    }

    public virtual void Update()
    {
        // spawnUntilDone returns void, so this does not run it as a coroutine.
        StartCoroutine("spawnUntilDone");
        checkIfPaused();
        if (!isPaused)
        {
            // Counts every object carrying the tag that spawnRandomEnemy gives each new enemy, so
            // the count only tracks enemies spawned with that tag.
            enemiesLeft = GameObject.FindGameObjectsWithTag("EnemySpawn").Length;
            if (spawnedSoFar == amountInThisWave && enemiesLeft == 0)
            {
            }
        }
    }

    //this is called from spawnUntilDone. It does the actual work of spawning stuff.
    public virtual void spawnRandomEnemy()
    {
        // The timer is reset before the pause check, so a paused call still delays the next spawn
        // by rateOfSpawn.
        timeSpawnedLast = Time.time;
        checkIfPaused();
        if (!isPaused)
        {

            var xScaleIWantToWorkWith = spawnArea.transform.lossyScale.x;
            var zScaleIWantToWorkWith = spawnArea.transform.lossyScale.z;

            // Picks a point inside the spawn area's footprint, taking its world scale as the size;
            // for example centre x 5 and scale 4 gives a range from 3 to 7.
            float XToSpawnAt = spawnArea.transform.position.x -
                               xScaleIWantToWorkWith / 2 +
                                UnityEngine.Random.Range(0f, xScaleIWantToWorkWith);
            float ZToSpawnAt = spawnArea.transform.position.z -
                               zScaleIWantToWorkWith / 2 +
                                UnityEngine.Random.Range(0f, zScaleIWantToWorkWith);

            // Keeps the previous candidate so the distance from it can be measured.
            positionLastGenerated = spawnedEnemyPosition;

            //I need to check that the position I've just spawned at is a certain distance away from the others. If it isn't then try again

            spawnedEnemyPosition = new Vector3(XToSpawnAt, 0.3136103f, ZToSpawnAt);

            Quaternion rotationOfEnemyToSpawn = Quaternion.Euler(270, 0, 180);

            //check the distance between positionLastGenerated and  spawnedEnemyPosition, then find all zombies and check that that position is sufficiently far away for all zombies on screen
            float distanceBetweenLastTwoSpawns = Vector3.Distance(positionLastGenerated, spawnedEnemyPosition);


            // A fresh candidate is drawn for each existing enemy and redrawn until it is far enough
            // from every enemy, so the final point keeps its distance from all of them.
            foreach (GameObject zombie in GameObject.FindGameObjectsWithTag("EnemySpawn"))
            {
                XToSpawnAt = spawnArea.transform.position.x -
                                       xScaleIWantToWorkWith / 2 +
                                        UnityEngine.Random.Range(0f, xScaleIWantToWorkWith);
                ZToSpawnAt = spawnArea.transform.position.z -
                                   zScaleIWantToWorkWith / 2 +
                                    UnityEngine.Random.Range(0f, zScaleIWantToWorkWith);

                //I need to check that the position I've just spawned at is a certain distance away from the others. If it isn't then try again

                spawnedEnemyPosition = new Vector3(XToSpawnAt, 0.3136103f, ZToSpawnAt);
                rotationOfEnemyToSpawn = Quaternion.Euler(270, 0, 180);

                //check the distance between positionLastGenerated and  spawnedEnemyPosition, then find all zombies and check that that position is sufficiently far away for all zombies on screen

                float distanceBetweenSpawnPositionAndThisZombie = distanceToNearestEnemy(spawnedEnemyPosition);

                // Redraws until the point is at least minDistanceBetweenSpawns from every enemy; if
                // the area is too small for that distance, this never ends.
                while (distanceBetweenSpawnPositionAndThisZombie < minDistanceBetweenSpawns)
                {
                    XToSpawnAt = spawnArea.transform.position.x -
                                       xScaleIWantToWorkWith / 2 +
                                        UnityEngine.Random.Range(0f, xScaleIWantToWorkWith);
                    ZToSpawnAt = spawnArea.transform.position.z -
                                       zScaleIWantToWorkWith / 2 +
                                        UnityEngine.Random.Range(0f, zScaleIWantToWorkWith);
                    spawnedEnemyPosition = new Vector3(XToSpawnAt, 0.3136103f, ZToSpawnAt);
                    rotationOfEnemyToSpawn = Quaternion.Euler(270, 0, 180);
                    distanceBetweenSpawnPositionAndThisZombie = distanceToNearestEnemy(spawnedEnemyPosition);
                }
            }

            GameObject instance;
            instance = Instantiate(enemyPrefab, spawnedEnemyPosition, rotationOfEnemyToSpawn) as GameObject;
            // Tagging every spawn lets the enemy count and the spacing check find it.
            instance.gameObject.tag = "EnemySpawn";
        }
    }

    //the distance from a spawn point to the nearest enemy already spawned
    public virtual float distanceToNearestEnemy(Vector3 position)
    {
        float nearest = float.MaxValue;
        foreach (GameObject zombie in GameObject.FindGameObjectsWithTag("EnemySpawn"))
        {
            nearest = Mathf.Min(nearest, Vector3.Distance(zombie.transform.position, position));
        }
        return nearest;
    }
}
