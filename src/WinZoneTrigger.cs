/*
 * Shows the win object when a collider tagged player enters this trigger.
 */
using UnityEngine;

public class WinZoneTrigger : MonoBehaviour {

	public GameObject win;
 void OnTriggerEnter2D(Collider2D other) {
		Debug.Log("2");
if (other.gameObject.tag == "player") {

			win.SetActive(true);
			Debug.Log("1");
		}

	}
}
