/*
 * Ends a run when the player touches a Kill or Terrain object. The collision handler records the
 * survival time and sets a death flag. Update then freezes physics, control and audio and frees
 * the cursor each frame, and OnGUI shows the score with buttons to reload this scene or load scene
 * 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Characters.FirstPerson;

public class deathScript : MonoBehaviour {
    private Rigidbody rb;
    private CapsuleCollider cc;
    private RigidbodyFirstPersonController rbfpc;
    private AudioSource aud;
    private bool isDead;
    private float timer;
    private int score;
    void Start () {
        //find and assign variables
        isDead = false;
        rb = GetComponent<Rigidbody>();
        cc = GetComponent<CapsuleCollider>();
        rbfpc = GetComponent<RigidbodyFirstPersonController>();
        aud = GetComponent<AudioSource>();

        // The run's start time, which the score is measured from.
        timer = Time.time;
        score = 0;
	}
    //stop all movement and show cursor
	void Update () {
	    if (isDead) {
            // Zeroing the velocity with gravity off leaves the body fixed in place.
            rb.useGravity = false;
            rb.velocity = new Vector3(0, 0, 0);
            cc.enabled = false;
            rbfpc.enabled = false;
            aud.enabled = false;
            Cursor.visible = true;
            Cursor.lockState = CursorLockMode.None;
        }
	}
    //upon collision, free player and show menu
    void OnCollisionEnter(Collision col) {
        if (col.transform.tag == "Kill" || col.transform.tag == "Terrain") {
            isDead = true;
            // The cast truncates, so dying 12.7 seconds after Start gives a score of 12.
            score = (int)(Time.time - timer);
        }
    }
    void OnGUI() {
        if (isDead) {
            GUI.Box(new Rect(10, 10, 200, 90), "You survived " + score + " seconds");
            if (GUI.Button(new Rect(20, 40, 80, 50), "Reload")) {
                SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
            }
            if (GUI.Button(new Rect(120, 40, 80, 50), "Main Menu")) {
                SceneManager.LoadScene(0);
            }
        }
    }    
}
