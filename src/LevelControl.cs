/*
 * Drives a level-select button. The button's GameObject name is parsed as its level number, and
 * the button is interactable only while that number is below the level count stored in PlayerPrefs
 * for the selected animal.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelControl : MonoBehaviour
{
    public int num;
    Button myButton;

    void Awake()
    {
        if (this.gameObject.GetComponent<Button> ()) {
			myButton=this.GetComponent<Button>();
            // The button's name must be an integer string, or int.Parse throws.
            num = int.Parse(myButton.name);
        }
    }
    void OnEnable()
    {
        if (myButton)
        {
            // Example: with stored progress 3, buttons 1 and 2 are enabled and button 3 is not.
            if (num <PlayerPrefs.GetInt ("Level" + PlayerPrefs.GetString("selectAnimal")))
			{myButton.interactable = true;}
            else
            { myButton.interactable = false; }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
	public void playSound()
	{
		if (PlayerPrefs.GetInt ("sound") == 1){
						this.audio.Play ();
				}
	}
	public void BtnControl( int level)
	{
		PlayerPrefs.SetInt ("Levelup"+PlayerPrefs.GetString ("selectAnimal"),level);
	}
	public void BtnBack(string btnback)
	{
		playSound ();
		if (btnback == "back") {
						gameObject.SetActive (false);
				}
	}
}
