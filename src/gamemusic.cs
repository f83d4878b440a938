/*
 * Picks one of four tracks at start and restarts it whenever the source goes idle, as long as the
 * source is enabled and music is set to 1.
 */
using UnityEngine;

public class gamemusic : MonoBehaviour {
	public AudioClip standart, rock, funk, another;
	private AudioSource audi;
	private int rand;
	NewBehaviourScript1 dt;

	void Start () {
		audi = GetComponent<AudioSource> ();
		// The integer Range excludes its maximum, so rand is 0 to 3.
		rand = Random.Range (0, 4);
		dt = GameObject.FindGameObjectWithTag ("Datas").GetComponent<NewBehaviourScript1> ();
	}

	void Update () {
		if(audi.enabled && dt.ismusic == 1){
			if (rand == 0 && !(audi.isPlaying))
				audi.PlayOneShot (standart);
			else if (rand == 1 && !(audi.isPlaying)) {
				audi.PlayOneShot (rock);
				// Only the rock track forces full volume.
				audi.volume = 1f;
			}
			else if (rand == 2 && !(audi.isPlaying))
				audi.PlayOneShot (funk);
			else if (rand == 3 && !(audi.isPlaying))
				audi.PlayOneShot (another);
		}
	}
}
