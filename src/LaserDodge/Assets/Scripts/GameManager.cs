/*
 * Defines a component whose Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour{
	void Start () {
	
	}
	
	void Update () {
	}
}
