/*
 * Shows a loading screen: after a short delay it loads the OffRoad scene in the background, fills
 * the slider from the load progress each frame, and shows a play button that lets the loaded scene
 * open.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LoadingSceneScript : MonoBehaviour
{
	AsyncOperation sceneLoadingOperation=null;
	public Slider missionLoadingProgressBar;
	public Text loading_text;
	public GameObject button;
    // Use this for initialization
    void Start()
    {
		button.SetActive(false);
        StartCoroutine(LoadLevelAsync());
    }

    // Update is called once per frame
    void Update()
    {
		if(this.sceneLoadingOperation != null) {
			// Progress stops at 0.9 while activation is held back, so 0.9 counts as fully loaded
			// and the bar jumps to 1.
			if(sceneLoadingOperation.progress >= .9f) {
				missionLoadingProgressBar.value = 1;
				button.SetActive(true);
				loading_text.text = "Play..";

			}
			else {
				missionLoadingProgressBar.value = sceneLoadingOperation.progress;
			}
		}
	
	}

	IEnumerator LoadLevelAsync()
	{
        yield return new WaitForSeconds(.4f);
        sceneLoadingOperation = Application.LoadLevelAsync("OffRoad");
        // Holds the loaded scene back until the play button sets this to true.
        sceneLoadingOperation.allowSceneActivation=false;
        while (!sceneLoadingOperation.isDone
                || sceneLoadingOperation.progress < .9f)
        {
            yield return 0;
        }
	}

	public void ButtonPress(string btn_text){
		if(btn_text == "play") {
			sceneLoadingOperation.allowSceneActivation=true;
			StartCoroutine(LoadLevelAsync());
		}
	}
}
