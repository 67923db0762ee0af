/*
 * Draws a menu centred on the screen on each GUI pass. Each difficulty button loads build scene 1
 * through 5 by index, so the scene build order must match these labels, and Quit closes the
 * application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class mainMenu : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
    //main menu gui layout and return scene
    void OnGUI () {
        // Buttons start 30 pixels below the box top and step down 30 pixels each, so Quit sits 130
        // pixels below the screen centre.
        GUI.Box(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 50, 200, 230), "Menu");
        if (GUI.Button(new Rect(Screen.width / 2 - 80, Screen.height / 2 - 20, 160, 20), "Simple")) {
            SceneManager.LoadScene(1);
        }
        if (GUI.Button(new Rect(Screen.width / 2 - 80, Screen.height / 2 + 10, 160, 20), "Tough")) {
            SceneManager.LoadScene(2);
        }
        if (GUI.Button(new Rect(Screen.width / 2 - 80, Screen.height / 2 + 40, 160, 20), "Complex")) {
            SceneManager.LoadScene(3);
        }
        if (GUI.Button(new Rect(Screen.width / 2 - 80, Screen.height / 2 + 70, 160, 20), "Challenging")) {
            SceneManager.LoadScene(4);
        }
        if (GUI.Button(new Rect(Screen.width / 2 - 80, Screen.height / 2 + 100, 160, 20), "Unique")) {
            SceneManager.LoadScene(5);
        }
        if (GUI.Button(new Rect(Screen.width / 2 - 80, Screen.height / 2 + 130, 160, 20), "Quit")) {
            Application.Quit();
        }
    }
}
