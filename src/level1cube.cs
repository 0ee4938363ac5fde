/*
 * Plays a door sound cue when a level starts and removes its own object when a "call"-tagged
 * collider enters its trigger. Start runs a coroutine that, after 2.5 seconds, hides the
 * open-sound object and shows the close-sound object, unless the level is one of those flagged in
 * levelselection, where both stay off. Trigger entry sets the static scripton flag.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class level1cube : MonoBehaviour {

	/// <summary>
	/// Static, so one value is shared by every instance; set true on trigger entry and never reset
	/// here.
	/// </summary>
	public static bool scripton;


	public GameObject dooropensound;
	public GameObject doorclosesound;
			
		// Use this for initialization
	void Start () {



		StartCoroutine ("doorvoicecall");

	
	// In these levels the open sound is switched off at once rather than after the coroutine's
	// wait.
	if (levelselection.lvl5 || levelselection.lvl6 || levelselection.lvl7 || levelselection.lvl10 || levelselection.lvl11 || levelselection.lvl14 || levelselection.lvl16 || levelselection.lvl19 || levelselection.lvl20) {
			
			
			dooropensound.SetActive (false);
		}

	

	}

	// Update is called once per frame
	void Update () {





	}



	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "call") {

			scripton = true;

			col.gameObject.GetComponent<AudioSource> ().enabled = false;
			// Destroying this object also stops doorvoicecall if its 2.5 second wait has not yet
			// ended.
			Destroy (gameObject);

		}

	}




	IEnumerator doorvoicecall()
	{
		yield return new WaitForSeconds (2.5f);
		dooropensound.SetActive (false);


		// Same level list as in Start; both must change together.
		if (levelselection.lvl5 || levelselection.lvl6 || levelselection.lvl7 || levelselection.lvl10 || levelselection.lvl11 || levelselection.lvl14 || levelselection.lvl16 || levelselection.lvl19 || levelselection.lvl20) {
		
			doorclosesound.SetActive(false);
			dooropensound.SetActive(false);
		}
		else {

			doorclosesound.SetActive(true);
			dooropensound.SetActive(false);
		}
		
		
	}





}
