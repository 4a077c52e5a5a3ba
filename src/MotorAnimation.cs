/*
 * Zeroes the sibling MotorControl's speed, or freezes time through timeScale.
 */
using UnityEngine;

public class MotorAnimation : MonoBehaviour {
	public void PlayerDead () {
		GetComponent<MotorControl> ().speed = 0;
	}

	public void gameFail () {
		Time.timeScale = 0;
	}
}
