/*
 * Menu actions that load the SampleScene scene, quit the application, and show or hide the Credits
 * object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class mangerM : MonoBehaviour {

		public	GameObject Credits;
	public void StartGame() {
		SceneManager.LoadScene("SampleScene");
    }

	public void quitt(){
		Application.Quit();
	}
	public void CreditsP () {
		Credits.SetActive(true);
	}
	public void CreditsD () {
		Credits.SetActive(false);
	}
	
}
