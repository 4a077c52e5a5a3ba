using UnityEngine;

public class CameraFlow : MonoBehaviour {
    public MotorControl _BikeScript;
    public int CurrentGearValue;
    public float CarSpeed;
    // Use this for initialization
    void Start () {
        // Needs an object tagged "car" with a MotorControl present when Start runs.
        _BikeScript = GameObject.FindGameObjectWithTag("car").GetComponent<MotorControl>();
    }

    // Update is called once per frame
    void Update () {
	    CurrentGearValue = _BikeScript.currentGear;
        CarSpeed = _BikeScript.speed;
    }
}
