using UnityEngine;

public class CameraLookAt : MonoBehaviour {
    public Transform Target;
    // Use this for initialization
    void Start () {
	
    }
	
    // Update is called once per frame
    void Update () {
        // Re-aimed every frame, so the camera keeps following a moving target.
        transform.LookAt(Target);
    }
}
