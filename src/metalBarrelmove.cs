/*
 * Barrel trigger: when a "bike"-tagged collider enters, it tells the "car"-tagged MotorAnimation
 * the player is dead, swaps in a destroyed material and spawns an explosion.
 */
using UnityEngine;

public class metalBarrelmove : MonoBehaviour {

	public MotorAnimation _BikeScript;
	public AudioSource _ExplosiionSound;

    public GameObject Explositionprefabe;

    public Transform _Explodpos;
    public Material destroyedMaterial;
	// Use this for initialization
	void Start () {
		_ExplosiionSound = gameObject.GetComponent<AudioSource>();
		// Expects an object tagged "car" to exist when Start runs.
		_BikeScript = GameObject.FindGameObjectWithTag("car").GetComponent<MotorAnimation>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "bike")
        {
			_BikeScript.SendMessage ("PlayerDead", SendMessageOptions.DontRequireReceiver);
			gameObject.GetComponent<MeshRenderer>().material = destroyedMaterial;
            Instantiate(Explositionprefabe, _Explodpos.position, _Explodpos.rotation);
			// Sound needs unpaused time, no clip already playing, and "tg_sound" equal to 1, which
			// counts as on when unset.
			if ( Time.timeScale > 0 && !_ExplosiionSound.isPlaying && PlayerPrefs.GetInt ("tg_sound", 1) == 1)
			{
				_ExplosiionSound.Play ();
			}
        }
          
    }
}
