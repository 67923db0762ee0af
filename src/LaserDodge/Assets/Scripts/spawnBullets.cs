/*
 * Spawns copies of a bullet prefab at this object's position in one of two modes. In fixed mode,
 * Start schedules one Spawn for each nonzero spawnTime entry, after that many seconds. In random
 * mode, Update spawns every spawnTimeRand seconds, scales that interval by diffScale once per
 * second, and offsets each spawn randomly on x and z.
 */
using UnityEngine;

public class spawnBullets : MonoBehaviour{

    private int numOfBullets;
    public GameObject bullet;
    public float[] spawnTime;
    private Transform spawnTrans;
    public bool isRandom;
    public float spawnTimeRand;
    public float diffScale;
    private float timer;
    private float spawnTimer;
    public float xRand1;
    public float xRand2;
    public float zRand1;
    public float zRand2;
	void Start () {
        spawnTrans = GetComponent<Transform>();
        numOfBullets = spawnTime.Length;
        //schedules timed spawns if not random
        if (isRandom) {
        } else {
            for (int i = 0; i < numOfBullets; i++) {
                if (spawnTime[i] != 0) {
                    Invoke("Spawn", spawnTime[i]);
                }
            }
        }
        timer = Time.time;
        spawnTimer = Time.time;
	}
	
    //updates spawn time after second passes
	void Update () {
        if (isRandom) {
            if (Time.time - timer >= 1) {
                // For example, an interval of 2 with diffScale 0.9 becomes 1.8 after one second,
                // so values below 1 make spawns more frequent.
                spawnTimeRand *= diffScale;
                timer = Time.time;
            }
            if (Time.time - spawnTimer >= spawnTimeRand) {
                Spawn();
                spawnTimer = Time.time;
            }
        }
	}
    //spawn based on level of random
    void Spawn () {
        if (isRandom) {
            Instantiate(bullet, new Vector3(spawnTrans.position.x - Random.Range(xRand1, xRand2), spawnTrans.position.y, spawnTrans.position.z - Random.Range(zRand1, zRand2)), spawnTrans.rotation);
        } else {
            Instantiate(bullet, new Vector3(spawnTrans.position.x, spawnTrans.position.y, spawnTrans.position.z), spawnTrans.rotation);
        }
    }

}
