/*
 * Reacts when a "bike"-tagged collider enters this trigger by calling the linked MotorAnimation's
 * PlayerDead, then gameFail.
 */
using UnityEngine;

public class HurdleDetectionScript : MonoBehaviour
{

    public MotorAnimation motoranmationscript;
	void Start()
	{
	
	}

	void Update()
	{
	
	}

	public void OnTriggerEnter(Collider other)
	{
		Debug.Log (other.tag);
		if (other.tag == "bike") {
						Debug.Log ("i am getting the detection of stab");
						motoranmationscript.PlayerDead ();
						motoranmationscript.gameFail ();
				}
	}
}
