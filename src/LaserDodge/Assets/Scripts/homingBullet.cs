/*
 * Steers a projectile straight at a target each frame, using the Player-tagged object if no target
 * is assigned, and destroys it after despawn seconds.
 */
using UnityEngine;

public class homingBullet : MonoBehaviour {
    public Transform target;
    public float speed;
    private Transform trans;
    private float timer;
    public float despawn;
	void Start () {
        if (target == null) {
            target = GameObject.FindWithTag("Player").transform;
        }
        trans = GetComponent<Transform>();
        timer = Time.time;
	}
	
    //home in on target and despawn after the set time
	void Update () {
        trans.LookAt(target);
        // After LookAt, local forward points at the target.
        trans.Translate(Vector3.forward * speed * Time.deltaTime);
        if (Time.time - timer >= despawn) {
            Destroy(gameObject);
        }
	}
}
