/*
 * Switches to the scene named SampleScene or the scene named mm through two public loaders.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class manger : MonoBehaviour {



public void LoadGameScene() {
        SceneManager.LoadScene("SampleScene");
    }

    	public void LoadMenuScene() {
		SceneManager.LoadScene("mm");

	}


}
