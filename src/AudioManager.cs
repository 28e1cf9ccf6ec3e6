/*
 * Picks Audio's clip from three flags in AnimalSounds, with Attack before Run before Walk, without
 * starting playback. Start clears the flags and plays whatever clip is set at launch.
 */
using UnityEngine;
using UnityEngine.Audio;



public class AudioManager : MonoBehaviour {
	public bool Attack, Run, Walk;

	public AudioSource Audio;
	public AudioClip WalkSound;
	public AudioClip RunSound;
	public AudioClip AttackSound;

	// Use this for initialization
	void Start () {
		Attack = false;
		Run = false;
		Walk = false;
		Audio.Play ();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void AnimalSounds(){


		if (Attack) {

			Audio.clip = AttackSound;


		} else if (Run) {

			Audio.clip = RunSound;

		} else if (Walk) {

			Audio.clip = WalkSound;

		} 
	}
}
