/*
 * Moves one animal between random waypoints, and chases and bites the player once the camera comes
 * near or GameManager.OneDeath is set. Start finds the camera, the GameManager and twenty
 * waypoints. Update then chooses roaming or chasing each frame from PlayerDistance and the static
 * flags OneDeath and PlayerDeath. While roaming, AnimTime above 10 means walking to or waiting at
 * the current waypoint, and below 10 means picking new ones. BodyDeath or HedDeath scores the kill
 * and switches this script off.
 */
using UnityEngine;
using UnityEngine.AI;

public class AttackingAI : MonoBehaviour {
	public NavMeshAgent agent;


	public Animation Anim;

	public AudioSource Audio;
	public AudioClip DeathSound;
	public AudioClip RunSound;
	public AudioClip Attacksound;
	public AudioClip IdleSound;

	public  GameObject[] WayPoints;

	public int index;

	public float AnimTime;
	public float PlayerDistance;
	public TextMesh ShotText, ScoreText;
	public GameObject MainCam;
	public BoxCollider HeadCollider;
	public GameObject BloodFX;

	private GameManager _GameManager;



	// Use this for initialization
	void Start () {
		MainCam =  GameObject.FindWithTag ("MainCamera");
		_GameManager = GameObject.Find ("GameManager").GetComponent<GameManager> ();
		// Starts between 10 and 20, so a new animal first walks to its waypoint before any idle.
		AnimTime = Random.Range (10f, 20f);
		// OneDeath is static and shared. Each new animal clears it, and any death sets it again.
		GameManager.OneDeath = false;
		index = Random.Range (0, WayPoints.Length);
		// Replaces whatever array was assigned with twenty slots filled by name, W1 through W20. A
		// name that isn't found leaves null in its slot.
		WayPoints = new GameObject[20];


		for (int i = 0; i < WayPoints.Length; i++) {
			WayPoints [i] = GameObject.Find ("W" + (i + 1));
		}
	
	}
	
	// Update is called once per frame
	void Update () {

		PlayerDistance = Vector3.Distance (transform.position, MainCam.transform.position);


		// Roams while no death is flagged and the player is more than 30 units away, or whenever
		// the player is dead. At exactly 5 units from the waypoint, or with AnimTime exactly 10,
		// none of the four branches runs that frame.
		if ((!GameManager.OneDeath  && PlayerDistance > 30) || GameManager.PlayerDeath) {
			if ((Vector3.Distance (transform.position, WayPoints [index].transform.position) > 5f) && AnimTime > 10f) {


				agent.SetDestination (WayPoints [index].transform.position);


				walk ();

				AnimTime += Time.deltaTime * 0.5f;
			} else if ((Vector3.Distance (transform.position, WayPoints [index].transform.position) < 5f) && AnimTime > 10f) {



				agent.SetDestination (transform.position);


				// Counts down at 1 per second while waiting. Arriving with AnimTime 14 gives about
				// 4 seconds of idle before it drops under 10 and the next branch picks a new
				// waypoint.
				AnimTime -= Time.deltaTime;
				Idle1 ();
			} else if ((Vector3.Distance (transform.position, WayPoints [index].transform.position) < 5f) && AnimTime < 10f) {




				AnimTime += Time.deltaTime * 0.5f;

				index = Random.Range (0, WayPoints.Length);
				walk ();

				agent.SetDestination (WayPoints [index].transform.position);
			} else if ((Vector3.Distance (transform.position, WayPoints [index].transform.position) > 5f) && AnimTime < 10f) {

				AnimTime += Time.deltaTime * 0.5f;

				index = Random.Range (0, WayPoints.Length);
				walk ();

				agent.SetDestination (WayPoints [index].transform.position);
			}
		} else if (GameManager.OneDeath  || PlayerDistance <30) {


			if (!GameManager.PlayerDeath) {

				if ((Vector3.Distance (transform.position, MainCam.transform.position) > 10f)) {

					agent.SetDestination (MainCam.transform.position);
					Run ();
				} else if ((Vector3.Distance (transform.position, MainCam.transform.position) <= 10f)) {
					agent.SetDestination (MainCam.transform.position);

					Attack ();

				}
			}




		}
}

	public void Idle1(){
		Anim.Play ("Idle1");

		agent.speed = 0;

		Audio.clip = IdleSound;
		if (!Audio.isPlaying) {
			
			Audio.Play ();

		}


	}

	public void Idle2(){
		Anim.Play ("Idle2");

		agent.speed = 0;

		if (!Audio.isPlaying) {
			Audio.clip = IdleSound;

			Audio.Play ();

		}
	}

	public void walk(){
		Anim.Play ("Walk");

		agent.speed = 2;


		if (!Audio.isPlaying) {


			Audio.clip = null;

		}

	}

	public void Run(){


		Anim.Play ("Run");

		Anim ["Run"].speed = 1.5f;

		agent.speed = 6;

		Audio.clip = RunSound;
		if (!Audio.isPlaying) {
			
			Audio.Play ();

		}

	}

	public void Attack(){

		Audio.clip = Attacksound;
		if (!Audio.isPlaying) {

			Audio.Play ();

		}
		Anim.Play ("Attack");

		agent.speed = 0;


		transform.LookAt (MainCam.transform.position);

		// 0.4 damage a frame at 30 frames a second while attacking, scaled by the frame's game time so
		// the total is the same at any frame rate and none is dealt while paused. It stops once
		// the health slider reaches 0.
		if (_GameManager.HealthSlider.value > 0) {

			_GameManager._FPSPlayer.ApplyDamage (0.4f * 30 * Time.deltaTime, null, false);
		}
	}

	public void BodyDeath(){
		Audio.clip = null;
		// Setting the shared flag sends every animal still running into the chase branch.
		GameManager.OneDeath = true;
		GameManager.AnimalKilled += 1;
		GameManager.BodyShots += 1;
		Anim.Play ("Death");
		ShotText.color = Color.yellow;
		ShotText.text = "BODY SHOT";
		Instantiate (ShotText, transform.position, MainCam.transform.rotation);
		Instantiate (BloodFX, transform.position, transform.rotation);
		ScoreText.color = Color.white;
		ScoreText.text = "+" + "20";
		Instantiate (ScoreText, transform.position, MainCam.transform.rotation);
		_GameManager.AddSccore (20);
		agent.speed = 0;
		GetComponent<Rigidbody> ().isKinematic = true;

		Audio.PlayOneShot(DeathSound,1f);

		// Turning this script off stops Update from driving the dying animal; the object itself is
		// destroyed 5 seconds later.
		GetComponent<AttackingAI> ().enabled = false;
		GetComponent<BoxCollider> ().enabled = false;
		HeadCollider.enabled = false;
		Destroy (gameObject,5f);

	}


	public void HedDeath(){
		Audio.clip = null;
		GameManager.OneDeath = true;
		GameManager.AnimalKilled += 1;
		GameManager.HeadShots += 1;
		Anim.Play ("Death");
		ShotText.color = Color.red;
		ShotText.text = "Head SHOT";
		Instantiate (ShotText, transform.position, MainCam.transform.rotation);
		Instantiate (BloodFX, transform.position, transform.rotation);
		ScoreText.color = Color.green;
		ScoreText.text = "+" + "40";
		Instantiate (ScoreText, transform.position, MainCam.transform.rotation);
		_GameManager.AddSccore (40);
		agent.speed = 0;
		GetComponent<Rigidbody> ().isKinematic = true;
		Audio.PlayOneShot(DeathSound,1f);

		GetComponent<AttackingAI> ().enabled = false;
		GetComponent<BoxCollider> ().enabled = false;
		HeadCollider.enabled = false;
		Destroy (gameObject,5f);

	}

}
