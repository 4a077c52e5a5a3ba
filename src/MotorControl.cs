/*
 * Holds a gear number and a speed as plain fields that other code sets.
 */
using UnityEngine;

public class MotorControl : MonoBehaviour {
	public int currentGear;
	public float speed;
}
