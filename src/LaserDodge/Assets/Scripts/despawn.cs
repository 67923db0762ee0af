using UnityEngine;

public class despawn : MonoBehaviour {
	void Start () {
	
	}
	
	void Update () {
	
	}
    //on collision with bounds or a kill object, despawn
    void OnCollisionEnter(Collision col) {
        // Both tags destroy the object, and any other tag is ignored.
        if (col.transform.tag == "Bounds") {
            Destroy(gameObject);
        } else if (col.transform.tag == "Kill") {
            Destroy(gameObject);
        }
    }
}
