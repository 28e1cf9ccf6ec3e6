/*
 * Drives the same waypoint roaming and chase-and-attack cycle as AttackingAI, with the same
 * AnimTime timer and the static GameManager flags. It also counts body hits in HitBody and runs
 * BodyDeath once that count reaches 5. DeathCam, when started as a coroutine, shows AnimalCam for
 * four seconds. Start must run before Update, because Update needs MainCam, the GameManager
 * reference and the waypoint array that Start fills.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
public class AttackingBeastAI : MonoBehaviour {
	public NavMeshAgent agent;


	public Animation Anim;

	public AudioSource Audio;
	public AudioClip DeathSound;
	public AudioClip RunSound;
	public AudioClip AttackSound;
	public AudioClip IdleSound;

	public GameObject[] WayPoints;

	public  int index;
	/// <summary>
	/// Read only in Update; it is raised outside this class, and at 5 or more it triggers
	/// BodyDeath.
	/// </summary>
	public int HitBody;
	public float AnimTime;
	public float PlayerDistance;
	public TextMesh ShotText, ScoreText;
	public GameObject MainCam;
	public BoxCollider HeadCollider;
	public GameObject BloodFX;

	private GameManager _GameManager;

	public Camera AnimalCam;



	// Use this for initialization
	void Start () {
		MainCam =  GameObject.FindWithTag ("MainCamera");
		_GameManager = GameObject.Find ("GameManager").GetComponent<GameManager> ();
		// A random start between 10 and 20 puts the animal in the walk branch first.
		AnimTime = Random.Range (10f, 20f);
		// Clearing the shared flag here resets it for every animal, not just this one.
		GameManager.OneDeath = false;
		index = Random.Range (0, WayPoints.Length);
		// Twenty waypoints looked up by the names W1 to W20; a name with no match stays null.
		WayPoints = new GameObject[20];


		for (int i = 0; i < WayPoints.Length; i++) {
			WayPoints [i] = GameObject.Find ("W" + (i + 1));
		}

	}

	// Update is called once per frame
	void Update () {
		
		PlayerDistance = Vector3.Distance (transform.position, MainCam.transform.position);


		// The roaming test: no death flagged and the player farther than 30 units, or the player
		// already dead.
		if ((!GameManager.OneDeath  && PlayerDistance > 30) || GameManager.PlayerDeath) {
			if ((Vector3.Distance (transform.position, WayPoints [index].transform.position) > 5f) && AnimTime > 10f) {


				agent.SetDestination (WayPoints [index].transform.position);


				walk ();

				AnimTime += Time.deltaTime * 0.5f;
			} else if ((Vector3.Distance (transform.position, WayPoints [index].transform.position) < 5f) && AnimTime > 10f) {



				// Targeting its own position holds the agent still, and Idle1 also sets its speed
				// to 0.
				agent.SetDestination (transform.position);


				// Waiting drains AnimTime by 1 per second, and walking adds 0.5 per second. So
				// from 12, the animal idles about 2 seconds before a new waypoint is chosen.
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

				// More than 10 units away it runs toward the camera; at 10 or less it stops and
				// attacks.
				if ((Vector3.Distance (transform.position, MainCam.transform.position) > 10f)) {

					agent.SetDestination (MainCam.transform.position);
					Run ();
				} else if ((Vector3.Distance (transform.position, MainCam.transform.position) <= 10f)) {
					agent.SetDestination (MainCam.transform.position);

					Attack ();

				}
			}




		}

		// BodyDeath disables this script, so Update stops after this call and the death runs only
		// once.
		if (HitBody >= 5) {
			BodyDeath ();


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

		Audio.clip = IdleSound;
		if (!Audio.isPlaying) {

			Audio.Play ();

		}
	}

	public void walk(){
		Anim.Play ("Walk");

		agent.speed = 2;


		Audio.clip = null;

		if (!Audio.isPlaying) {





			Audio.Play ();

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
		Audio.clip = AttackSound;
		if (!Audio.isPlaying) {

			Audio.Play ();

		}
		Anim.Play ("Attack");

		agent.speed = 0;


		transform.LookAt (MainCam.transform.position);

		// Damage of 0.4 per frame at 30 frames a second while attacking, scaled by the frame's game
		// time (none while paused), applied until health reaches 0.
		if (_GameManager.HealthSlider.value > 0) {

			_GameManager._FPSPlayer.ApplyDamage (0.4f * 30 * Time.deltaTime, null, false);
		}
	}

	public void BodyDeath(){
		Audio.clip = null;
		// Any death sets the shared flag, which turns every remaining animal toward the player.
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

		// Disabling the script and both colliders stops further updates while the death animation
		// plays; the object is destroyed 5 seconds later.
		GetComponent<AttackingBeastAI> ().enabled = false;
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

		GetComponent<AttackingBeastAI> ().enabled = false;
		GetComponent<BoxCollider> ().enabled = false;
		HeadCollider.enabled = false;
		Destroy (gameObject,5f);

	}

	/// <summary>
	/// Enables AnimalCam, waits four seconds of game time, then disables it again.
	/// </summary>
	IEnumerator DeathCam(){
		AnimalCam.enabled = true;

		yield return new WaitForSeconds (4f);

		AnimalCam.enabled = false;

	}


}
