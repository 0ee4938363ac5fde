/*
 * Runs one ride level from the vehicle it is attached to: it sums distance travelled, reacts to
 * tagged trigger zones and collisions, and plays timed coroutine sequences that swap cameras,
 * characters and HUD objects. Static flags carry state to and from other scripts. driverdooropen
 * requests the pickup steps, levelselection picks which of the twenty numbered objects to use, and
 * mainscript picks the destination. The expected order is the "park" trigger, then the pickup
 * coroutines (pickman1call or pickman1againcall, then pickman2call), then "dropfirst"
 * (blackpanelcall1, parkingcall), then "parkdrop". A traffic-car collision or a second counted red
 * signal sets fail. Fail or complete makes Update load the "failcomplete" scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

/// <summary>
/// The numbered field groups line up by index: slot N (pickmanN, pickmanN's Animator, pickmansitN,
/// pickN, parkcamviewN, dropmanN) is used only while levelselection.lvlN is true.
/// </summary>
public class gameplay : MonoBehaviour {
	/// <summary>
	/// Each D-prefixed object pairs with one desN marker, and pickman2call enables exactly one pair
	/// from the mainscript destination flags.
	/// </summary>
	public GameObject Doffice;
	public GameObject Dmarket;
	public GameObject Dclub;
	public GameObject Dhospital;
	public GameObject Dhotel;
	public GameObject DAblock;
	public GameObject DBblock;
	public GameObject Dfriendhouse;
	public GameObject Dparlimenthouse;
	public GameObject Dpark;
	public GameObject Dparlor;
	public GameObject Dconstructionsite;
	public GameObject Dtomb;
	public GameObject Dbank;
	public GameObject Dcinema;
	public GameObject Dschool;
	public GameObject Dseaside;
	public GameObject Dburgershop;
	public GameObject Dchurch;
	public GameObject Dzoo;
	public GameObject Dmariagehall;

	public GameObject parkcamview1,parkcamview2,parkcamview3,parkcamview4,parkcamview5,parkcamview6,parkcamview7,parkcamview8,parkcamview9,parkcamview10,parkcamview11,parkcamview12,parkcamview13,parkcamview14,parkcamview15,parkcamview16,parkcamview17,parkcamview18,parkcamview19,parkcamview20;
	public GameObject pickman1,pickman2,pickman3,pickman4,pickman5,pickman6,pickman7,pickman8,pickman9,pickman10,pickman11,pickman12,pickman13,pickman14,pickman15,pickman16,pickman17,pickman18,pickman19,pickman20;
	public GameObject pickmansit1,pickmansit2,pickmansit3,pickmansit4,pickmansit5,pickmansit6,pickmansit7,pickmansit8,pickmansit9,pickmansit10,pickmansit11,pickmansit12,pickmansit13,pickmansit14,pickmansit15,pickmansit16,pickmansit17,pickmansit18,pickmansit19,pickmansit20;
	public GameObject dropman1,dropman2,dropman3,dropman4,dropman5,dropman6,dropman7,dropman8,dropman9,dropman10,dropman11,dropman12,dropman13,dropman14,dropman15,dropman16,dropman17,dropman18,dropman19,dropman20;
	public GameObject rcccam, blackpanel,rcccanvas, canvaseffect,minimapcam,letsgomale, letsgofemale,parkmsg,  goodbyesoundboy,goodbyesoundgirl,  driver,autositdriver;
	public GameObject  rentprice;
	/// <summary>
	/// These Animators are cached in Start. Only the pickman ones are driven here, through the
	/// "walk" bool in blackpanelcall.
	/// </summary>
	Animator pickman1anim, pickman2anim, pickman3anim, pickman4anim, pickman5anim, pickman6anim, pickman7anim, pickman8anim, pickman9anim, pickman10anim,dropman1anim,dropman2anim,dropman3anim,dropman4anim,dropman5anim,dropman6anim,dropman7anim,dropman8anim,dropman9anim,dropman10anim;
	Animator pickman11anim, pickman12anim, pickman13anim, pickman14anim, pickman15anim, pickman16anim, pickman17anim, pickman18anim, pickman19anim, pickman20anim,dropman11anim,dropman12anim,dropman13anim,dropman14anim,dropman15anim,dropman16anim,dropman17anim,dropman18anim,dropman19anim,dropman20anim;
	/// <summary>
	/// Static state shared with other scripts. fail and complete end the scene via Update, rentcash
	/// gates distance counting, see1active is a one-frame request to find the "see1" object, and
	/// rightsignal is a latch that ignores further red or yellow triggers until signalfalsecall
	/// clears it.
	/// </summary>
	public static bool fail, complete, see1active, droppointactive,dropparkactive, rentcash,rentcancel, traficspawnerbool,rightsignal,wrongsignal,mancarsee;
	public GameObject pick1, pick2, pick3, pick4, pick5, pick6, pick7, pick8,pick9,pick10,pick11,pick12,pick13,pick14,pick15,pick16,pick17,pick18,pick19,pick20, c1;
	Vector3 previousPosition;
	/// <summary>
	/// Accumulated travel divided by 1000: moving 2500 world units while rentcash is true adds 2.5.
	/// </summary>
	public float distance; 
	/// <summary>
	/// Counts red-signal entries that got past the rightsignal latch. The first shows a warning,
	/// the second fails the level and resets the count to 0.
	/// </summary>
	int signalcount;
	public GameObject des1,des2, des3, des4, des5, des6,des7,des8,des9,des10,des11,des12,des13,des14,des15,des16,des17,des18,des19,des20,des21;
	public GameObject city,trafic,garage,ofc,extraplane,brokenmirror,warning,rulebraek, levelcomplete,pickcam, leftzee,rightzee, rentsoundboy, rentsoundgirl,leftdoor,leftdoor1,dropcam;
	/// <summary>
	/// Static singleton reference, overwritten by whichever instance runs Start last.
	/// </summary>
	static gameplay instance;
	public static gameplay Instance{ get { return instance; } }

void Start () {
		// Time.timeScale is global and outlives scene loads, so it is forced back to normal speed
		// for this level.
		Time.timeScale = 1;
		instance = this;
		// Static fields keep their values across scene loads, so each is reset here. A fail or
		// complete left true from the previous run would otherwise make Update load the result
		// scene on the first frame.
		see1active = false;
		rentcash = true;
		rentcancel = false;
		rightsignal = false;
		wrongsignal = false;
		fail = false;
		complete= false;
		droppointactive =  false;
		traficspawnerbool = false;
		dropparkactive = false;
		leftzee.SetActive (false);
		mancarsee = false;
		// Seeding the last position with the current one makes the first Update add zero distance
		// instead of the distance from wherever the field last pointed.
		previousPosition = this.transform.position;
			// GetComponent is called on every pickman and dropman object, so each of the forty
			// fields must be assigned in the Inspector or Start throws here.
			pickman1anim = pickman1.GetComponent<Animator>();
			pickman2anim = pickman2.GetComponent<Animator>();
			pickman3anim = pickman3.GetComponent<Animator>();
			pickman4anim = pickman4.GetComponent<Animator>();
			pickman5anim = pickman5.GetComponent<Animator>();
			pickman6anim = pickman6.GetComponent<Animator>();
			pickman7anim = pickman7.GetComponent<Animator>();
			pickman8anim = pickman8.GetComponent<Animator>();
			pickman9anim = pickman9.GetComponent<Animator>();
			pickman10anim = pickman10.GetComponent<Animator>();
			dropman1anim = dropman1.GetComponent<Animator>();
		    dropman2anim = dropman2.GetComponent<Animator>();
			dropman3anim = dropman3.GetComponent<Animator>();
			dropman4anim = dropman4.GetComponent<Animator>();
			dropman5anim = dropman5.GetComponent<Animator>();
			dropman6anim= dropman6.GetComponent<Animator>();
			dropman7anim= dropman7.GetComponent<Animator>();
			dropman8anim= dropman8.GetComponent<Animator>();
			dropman9anim= dropman9.GetComponent<Animator>();
			dropman10anim=dropman10.GetComponent<Animator>();
			pickman11anim = pickman11.GetComponent<Animator>();
			pickman12anim = pickman12.GetComponent<Animator>();
			pickman13anim = pickman13.GetComponent<Animator>();
			pickman14anim = pickman14.GetComponent<Animator>();
			pickman15anim = pickman15.GetComponent<Animator>();
			pickman16anim = pickman16.GetComponent<Animator>();
			pickman17anim = pickman17.GetComponent<Animator>();
			pickman18anim = pickman18.GetComponent<Animator>();
			pickman19anim = pickman19.GetComponent<Animator>();
			pickman20anim = pickman20.GetComponent<Animator>();
			dropman11anim = dropman11.GetComponent<Animator>();
			dropman12anim = dropman12.GetComponent<Animator>();
			dropman13anim = dropman13.GetComponent<Animator>();
			dropman14anim = dropman14.GetComponent<Animator>();
			dropman15anim = dropman15.GetComponent<Animator>();
			dropman16anim = dropman16.GetComponent<Animator>();
			dropman17anim = dropman17.GetComponent<Animator>();
			dropman18anim = dropman18.GetComponent<Animator>();
			dropman19anim = dropman19.GetComponent<Animator>();
			dropman20anim = dropman20.GetComponent<Animator>();
		// The garage object is only shown when the failcomplete script reports that levels are
		// complete.
		if (failcomplete.levelscomplete) {
			garage.SetActive (true);
		}

		// All four AdMob banners are hidden at level start through the AdsManager singleton, which
		// must already exist.
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();

	}

	void Update () {
		
		// Distance only grows while rentcash is true. The "dropfirst" trigger clears rentcash, so
		// the value is frozen from drop-off onward.
		if (rentcash) {
			distance += Vector3.Distance (previousPosition, this.transform.position)/1000f;
			previousPosition = this.transform.position;
		}

		// completecall and failcall set these flags after a 2.5 s delay, so the result scene loads
		// only after that pause.
		if (fail || complete) {
			SceneManager.LoadScene ("failcomplete");
		}
	
		// see1active is set at the end of pickman2call, so the "see1" lookup happens on the next
		// frame. c1 is later used by blackpanelcall1 to turn dropman1. If nothing carries that
		// tag, c1 stays null and level 1's drop-off throws.
		if (see1active) {
			c1 = GameObject.FindWithTag ("see1");
			see1active = false;
		}
		// The driverdooropen flags are one-shot requests. Clearing each right after StartCoroutine
		// keeps a coroutine from starting again every frame. Both paths end in pickman2call:
		// pickmanwork waits 3.2 s and also sets level1script.doorcloseactive, while pickmanwork2
		// waits 0.5 s.
		if (driverdooropen.pickmanwork) {
			StartCoroutine ("pickman1call");
			driverdooropen.pickmanwork = false;
		}
		if (driverdooropen.pickmanwork2) {
			StartCoroutine ("pickman1againcall");
			driverdooropen.pickmanwork2 = false;
		}

	}

	/// <summary>
	/// Tags are tested in separate if statements, not else-ifs, so the red and yellow signal checks
	/// also run for every other trigger entered.
	/// </summary>
	void OnTriggerEnter(Collider col){
		// Entering "park" freezes the vehicle by making its Rigidbody kinematic and swaps the
		// driving HUD and minimap for the effect canvas and black panel. It then destroys the
		// trigger so it cannot fire again. blackpanelcall lifts the panel 1 s later.
		if(col.gameObject.tag == "park"){
			leftzee.SetActive (true);
			GetComponent<Rigidbody> ().isKinematic = true;
	
			rcccanvas.SetActive (false);
			canvaseffect.SetActive (true);
			blackpanel.SetActive (true);
			minimapcam.SetActive (false);
			StartCoroutine ("blackpanelcall");
			dropparkactive = true;
			mancarsee = true;
			Destroy (col.gameObject);
		}
		// "dropfirst" stops distance counting, sets rentcancel, freezes the vehicle and starts the
		// drop-off timeline in blackpanelcall1. Destroying the trigger keeps it one-shot.
		if(col.gameObject.tag == "dropfirst"){
			droppointactive = true;
			rentcash = false;
			rentcancel = true;
			Destroy (col.gameObject);
		
			GetComponent<Rigidbody> ().isKinematic = true;

			rcccanvas.SetActive (false);
			canvaseffect.SetActive (true);
			minimapcam.SetActive (false);
			StartCoroutine ("blackpanelcall1");

		
		}

		// "parkdrop" ends the level. The black panel appears at 1.3 s via blackpanelcompletecall
		// and complete is set at 2.5 s, so the screen is dark for 1.2 s before Update loads the
		// result scene.
		if(col.gameObject.tag == "parkdrop"){
			GetComponent<Rigidbody> ().isKinematic = true;
			rcccanvas.SetActive (false);
			minimapcam.SetActive (false);
			levelcomplete.SetActive (true);
			Destroy (col.gameObject);
			StartCoroutine ("completecall");
			StartCoroutine ("blackpanelcompletecall");

		}
		if(col.gameObject.tag == "cityon"){
			trafic.SetActive (true);
			rightzee.SetActive (false);
		}
		// Leaving the garage area hides garage and ofc, shows extraplane and sets
		// traficspawnerbool.
		if(col.gameObject.tag == "garageoff"){
			garage.SetActive (false);
			ofc.SetActive (false);
			extraplane.SetActive (true);
			traficspawnerbool = true;

		}
 
		// rightsignal latches true on the first red entry and signalfalsecall clears it 10.5 s
		// later. With red at t=0 the count is 1 and the warning shows. A red at t=5 is ignored. A
		// red at t=12 makes the count 2, which starts failcall and resets the count to 0.
		if (!rightsignal) {
			if (col.gameObject.tag == "red") {
				StartCoroutine ("signalfalsecall");
				rightsignal = true;
				signalcount++;
				if (signalcount == 1) {
					warning.SetActive (true);
					StartCoroutine ("warningcall");
				}
				if (signalcount == 2) {
					rulebraek.SetActive (true);
					StartCoroutine ("failcall");
					signalcount = 0;
				}
			}
		}
		// wrongsignal is only ever set false in this class, so this check passes here. A yellow
		// entry sets the same latch as red, so a red entered within the next 10.5 s is not
		// counted.
		if (!wrongsignal) {
			if (col.gameObject.tag == "yellow") {
				rightsignal = true;
				StartCoroutine ("signalfalsecall");
			}
		}


	}

	/// <summary>
	/// A hit on a "TrafficCar" freezes both Rigidbodies so neither keeps moving, shows the broken
	/// mirror and fails the level 2.5 s later. The other car must carry a Rigidbody.
	/// </summary>
	void OnCollisionEnter(Collision col){
		if(col.gameObject.tag == "TrafficCar"){
			GetComponent<Rigidbody> ().isKinematic = true;
			col.transform.GetComponent<Rigidbody> ().isKinematic = true;

			brokenmirror.SetActive (true);
			StartCoroutine ("failcall");

		}
	}

/// <summary>
/// Starts 1 s after the "park" trigger. For the selected level it enables that level's park camera
/// and sets "walk" on its pickman Animator, then turns off the driving camera and black panel. Each
/// level flag is tested separately, so every true flag's view would be enabled.
/// </summary>
IEnumerator blackpanelcall (){

		yield return new WaitForSeconds (1.0f);
    	
	if (levelselection.lvl1) {
		parkcamview1.SetActive (true);
		pickman1anim.SetBool ("walk",true);
	}
	if (levelselection.lvl2) {
		parkcamview2.SetActive (true);
		pickman2anim.SetBool ("walk",true);
	}
	if (levelselection.lvl3) {
		parkcamview3.SetActive (true);
		pickman3anim.SetBool ("walk",true);
	}
	if (levelselection.lvl4) {
		parkcamview4.SetActive (true);
		pickman4anim.SetBool ("walk",true);
	}
	if (levelselection.lvl5) {
		parkcamview5.SetActive (true);
		pickman5anim.SetBool ("walk",true);
	}
	if (levelselection.lvl6) {
		parkcamview6.SetActive (true);
		pickman6anim.SetBool ("walk",true);
	}
	if (levelselection.lvl7) {
		parkcamview7.SetActive (true);
		pickman7anim.SetBool ("walk",true);
	}
	if (levelselection.lvl8) {
		parkcamview8.SetActive (true);
		pickman8anim.SetBool ("walk",true);
	}
	if (levelselection.lvl9) {
		parkcamview9.SetActive (true);
		pickman9anim.SetBool ("walk",true);
	}
	if (levelselection.lvl10) {
		parkcamview10.SetActive (true);
		pickman10anim.SetBool ("walk",true);
	}

	if (levelselection.lvl11) {
		parkcamview11.SetActive (true);
		pickman11anim.SetBool ("walk",true);
	}
	if (levelselection.lvl12) {
		parkcamview12.SetActive (true);
		pickman12anim.SetBool ("walk",true);
	}
	if (levelselection.lvl13) {
		parkcamview13.SetActive (true);
		pickman13anim.SetBool ("walk",true);
	}
	if (levelselection.lvl14) {
		parkcamview14.SetActive (true);
		pickman14anim.SetBool ("walk",true);
	}
	if (levelselection.lvl15) {
		parkcamview15.SetActive (true);
		pickman15anim.SetBool ("walk",true);
	}
	if (levelselection.lvl16) {
		parkcamview16.SetActive (true);
		pickman16anim.SetBool ("walk",true);
	}
	if (levelselection.lvl17) {
		parkcamview17.SetActive (true);
		pickman17anim.SetBool ("walk",true);
	}
	if (levelselection.lvl18) {
		parkcamview18.SetActive (true);
		pickman18anim.SetBool ("walk",true);
	}
	if (levelselection.lvl19) {
		parkcamview19.SetActive (true);
		pickman19anim.SetBool ("walk",true);
	}
	if (levelselection.lvl20) {
		parkcamview20.SetActive (true);
		pickman20anim.SetBool ("walk",true);
	}
rcccam.SetActive (false);
		blackpanel.SetActive (false);
}


	/// <summary>
	/// Pickup path started from the pmanwork request: after 3.2 s it signals level1script to close
	/// the door, darkens the screen and hands over to pickman2call.
	/// </summary>
	IEnumerator pickman1call(){
		yield return new WaitForSeconds (3.2f);
		level1script.doorcloseactive = true;
		blackpanel.SetActive (true);
		StartCoroutine ("pickman2call");
	}
	/// <summary>
	/// Shorter pickup path for the pickmanwork2 request: it skips the door signal and darkens the
	/// screen after 0.5 s.
	/// </summary>
	IEnumerator pickman1againcall(){
		
		yield return new WaitForSeconds (0.5f);
		blackpanel.SetActive (true);
		StartCoroutine ("pickman2call");
	}	

	/// <summary>
	/// Runs 1.3 s after the screen darkens. It swaps the selected level's pickN object for its
	/// seated pickmansitN and plays letsgomale for levels 1, 4, 6, 7, 10, 11, 13, 14, 17, 18 and
	/// 20, or letsgofemale for the rest. It then hands control back to the player and reveals the
	/// destination.
	/// </summary>
	IEnumerator pickman2call(){


		yield return new WaitForSeconds (1.3f);

		if (levelselection.lvl1) {
			pickmansit1.SetActive (true);
			pick1.SetActive (false);
			letsgomale.SetActive (true);
		}
		if (levelselection.lvl2) {
			pickmansit2.SetActive (true);
			pick2.SetActive (false);
			letsgofemale.SetActive (true);
		}
		if (levelselection.lvl3) {
			pickmansit3.SetActive (true);
			pick3.SetActive (false);
			letsgofemale.SetActive (true);
		}
		if (levelselection.lvl4) {
			pickmansit4.SetActive (true);
			pick4.SetActive (false);
			letsgomale.SetActive (true);
		}
		if (levelselection.lvl5) {
			pickmansit5.SetActive (true);
			pick5.SetActive (false);
			letsgofemale.SetActive (true);
		}
		if (levelselection.lvl6) {
			pickmansit6.SetActive (true);
			pick6.SetActive (false);
			letsgomale.SetActive (true);
		}
		if (levelselection.lvl7) {
			pickmansit7.SetActive (true);
			pick7.SetActive (false);
			letsgomale.SetActive (true);
		}
		if (levelselection.lvl8) {
			pickmansit8.SetActive (true);
			pick8.SetActive (false);
			letsgofemale.SetActive (true);
		}
		if (levelselection.lvl9) {
			pickmansit9.SetActive (true);
			pick9.SetActive (false);
			letsgofemale.SetActive (true);
		}
		if (levelselection.lvl10) {
			pickmansit10.SetActive (true);
			pick10.SetActive (false);
			letsgomale.SetActive (true);
		}

		if (levelselection.lvl11) {
			pickmansit11.SetActive (true);
			pick11.SetActive (false);
			letsgomale.SetActive (true);
		}
		if (levelselection.lvl12) {
			pickmansit12.SetActive (true);
			pick12.SetActive (false);
			letsgofemale.SetActive (true);
		}
		if (levelselection.lvl13) {
			pickmansit13.SetActive (true);
			pick13.SetActive (false);
			letsgomale.SetActive (true);
		}
		if (levelselection.lvl14) {
			pickmansit14.SetActive (true);
			pick14.SetActive (false);
			letsgomale.SetActive (true);
		}
		if (levelselection.lvl15) {
			pickmansit15.SetActive (true);
			pick15.SetActive (false);
			letsgofemale.SetActive (true);
		}
		if (levelselection.lvl16) {
			pickmansit16.SetActive (true);
			pick16.SetActive (false);
			letsgofemale.SetActive (true);
		}
		if (levelselection.lvl17) {
			pickmansit17.SetActive (true);
			pick17.SetActive (false);
			letsgomale.SetActive (true);
		}
		if (levelselection.lvl18) {
			pickmansit18.SetActive (true);
			pick18.SetActive (false);
			letsgomale.SetActive (true);
		}
		if (levelselection.lvl19) {
			pickmansit19.SetActive (true);
			pick19.SetActive (false);
			letsgofemale.SetActive (true);
		}
		if (levelselection.lvl20) {
			pickmansit20.SetActive (true);
			pick20.SetActive (false);
			letsgomale.SetActive (true);
		}



		// Restores physics, the driving camera, HUD and minimap, undoing what the "park" trigger
		// and blackpanelcall turned off.
		GetComponent<Rigidbody> ().isKinematic = false;
		rcccam.SetActive (true);
		pickcam.SetActive (false);
		rcccanvas.SetActive (true);
		canvaseffect.SetActive (false);
		minimapcam.SetActive (true);
		blackpanel.SetActive (false);
		mancarsee = false;

		// Unlike the level flags, destinations form an else-if chain, so only the first true
		// mainscript flag in this order is shown. If both office and market were true, only
		// Doffice and des1 would appear.
		if (mainscript.office) {
			Doffice.SetActive (true);
			des1.SetActive (true);
		} else if (mainscript.market) {
			Dmarket.SetActive (true);
			des2.SetActive (true);
		} else if (mainscript.Ablock) {
			DAblock.SetActive (true);
			des3.SetActive (true);
		} else if (mainscript.Bblock) {
			DBblock.SetActive (true);
			des4.SetActive (true);
		} else if (mainscript.friendhouse) {
			Dfriendhouse.SetActive (true);
			des5.SetActive (true);
		} else if (mainscript.Parlimenthouse) {
			Dparlimenthouse.SetActive (true);
			des6.SetActive (true);
		} else if (mainscript.Park) {
			Dpark.SetActive (true);
			des7.SetActive (true);
		} else if (mainscript.Parlor) {
			Dparlor.SetActive (true);
			des8.SetActive (true);
		} else if (mainscript.club) {
			Dclub.SetActive (true);
			des9.SetActive (true);
		} else if (mainscript.hospital) {
			Dhospital.SetActive (true);
			des10.SetActive (true);
		} else if (mainscript.hotel) {
			Dhotel.SetActive (true);
			des11.SetActive (true);
		} else if (mainscript.constructionsite) {
			Dconstructionsite.SetActive (true);
			des12.SetActive (true);
		} else if (mainscript.tomb) {
			Dtomb.SetActive (true);
			des13.SetActive (true);
		} else if (mainscript.bank) {
			Dbank.SetActive (true);
			des14.SetActive (true);
		} else if (mainscript.cinema) {
			Dcinema.SetActive (true);
			des15.SetActive (true);
		} else if (mainscript.school) {
			Dschool.SetActive (true);
			des16.SetActive (true);
		} else if (mainscript.seaside) {
			Dseaside.SetActive (true);
			des17.SetActive (true);
		} else if (mainscript.burgershop) {
			Dburgershop.SetActive (true);
			des18.SetActive (true);
		} else if (mainscript.church) {
			Dchurch.SetActive (true);
			des19.SetActive (true);
		} else if (mainscript.zoo) {
			Dzoo.SetActive (true);
			des20.SetActive (true);
		} else if (mainscript.mariagehall) {
			Dmariagehall.SetActive (true);
			des21.SetActive (true);
		}

		// Asks Update to find the "see1" object next frame for the drop-off.
		see1active = true;
	}


	/// <summary>
	/// Drop-off timeline counted from the "dropfirst" trigger. At 1 s the drop camera, fare voice
	/// and rent price appear. At 3.6 s the price hides, the left door is swapped and the seated
	/// figure is replaced by the standing dropman. At 5.4 s the goodbye voice plays, and
	/// parkingcall continues from there.
	/// </summary>
	IEnumerator blackpanelcall1 (){
		yield return new WaitForSeconds (1.0f);
		dropcam.SetActive (true);
		// These two lists split levels 1 to 20 with no overlap and no gaps, the same grouping
		// pickman2call uses for the male and female voices.
		if (levelselection.lvl1 || levelselection.lvl4 || levelselection.lvl6 || levelselection.lvl7 || levelselection.lvl10 || levelselection.lvl11 || levelselection.lvl13 || levelselection.lvl14 || levelselection.lvl17 || levelselection.lvl18 || levelselection.lvl20) {
			rentsoundboy.SetActive (true);
		}
		if (levelselection.lvl2 || levelselection.lvl3 || levelselection.lvl5 || levelselection.lvl8 || levelselection.lvl9 || levelselection.lvl12 || levelselection.lvl15 || levelselection.lvl16 || levelselection.lvl19) {
			rentsoundgirl.SetActive (true);
		}
		rentprice.SetActive (true);
		rcccam.SetActive (false);
		 yield return new WaitForSeconds (2.6f);
		rentprice.SetActive (false);
		leftdoor.SetActive (false);
		leftdoor1.SetActive (true);
		if (levelselection.lvl1) {
			dropman1.SetActive (true);
			// Only level 1 turns its dropman toward c1, so only level 1 depends on the "see1"
			// lookup having found an object.
			dropman1.transform.LookAt (c1.transform);
			pickmansit1.SetActive (false);

		}
		if (levelselection.lvl2) {
			dropman2.SetActive (true);
			pickmansit2.SetActive (false);

		}
		if (levelselection.lvl3) {
			dropman3.SetActive (true);
			pickmansit3.SetActive (false);
		}
		if (levelselection.lvl4) {
			dropman4.SetActive (true);
			pickmansit4.SetActive (false);
		}
		if (levelselection.lvl5) {
			dropman5.SetActive (true);
			pickmansit5.SetActive (false);
		}
		if (levelselection.lvl6) {
			dropman6.SetActive (true);
			pickmansit6.SetActive (false);
		}
		if (levelselection.lvl7) {
			dropman7.SetActive (true);
			pickmansit7.SetActive (false);
		}
		if (levelselection.lvl8) {
			dropman8.SetActive (true);
			pickmansit8.SetActive (false);
		}
		if (levelselection.lvl9) {
			dropman9.SetActive (true);
			pickmansit9.SetActive (false);
		}
		if (levelselection.lvl10) {
			dropman10.SetActive (true);
			pickmansit10.SetActive (false);
		}

		if (levelselection.lvl11) {
			dropman11.SetActive (true);
			pickmansit11.SetActive (false);

		}
		if (levelselection.lvl12) {
			dropman12.SetActive (true);
			pickmansit12.SetActive (false);

		}
		if (levelselection.lvl13) {
			dropman13.SetActive (true);
			pickmansit13.SetActive (false);
		}
		if (levelselection.lvl14) {
			dropman14.SetActive (true);
			pickmansit14.SetActive (false);
		}
		if (levelselection.lvl15) {
			dropman15.SetActive (true);
			pickmansit15.SetActive (false);
		}
		if (levelselection.lvl16) {
			dropman16.SetActive (true);
			pickmansit16.SetActive (false);
		}
		if (levelselection.lvl17) {
			dropman17.SetActive (true);
			pickmansit17.SetActive (false);
		}
		if (levelselection.lvl18) {
			dropman18.SetActive (true);
			pickmansit18.SetActive (false);
		}
		if (levelselection.lvl19) {
			dropman19.SetActive (true);
			pickmansit19.SetActive (false);
		}
		if (levelselection.lvl20) {
			dropman20.SetActive (true);
			pickmansit20.SetActive (false);
		}
		yield return new WaitForSeconds (1.8f);
		if (levelselection.lvl1 || levelselection.lvl4 || levelselection.lvl6 || levelselection.lvl7 || levelselection.lvl10 || levelselection.lvl11 || levelselection.lvl13 || levelselection.lvl14 || levelselection.lvl17 || levelselection.lvl18 || levelselection.lvl20) {
			goodbyesoundboy.SetActive (true);
		}
		if (levelselection.lvl2 || levelselection.lvl3 || levelselection.lvl5 || levelselection.lvl8 || levelselection.lvl9 || levelselection.lvl12 || levelselection.lvl15 || levelselection.lvl16 || levelselection.lvl19) {
			goodbyesoundgirl.SetActive (true);
		}
		// With parkingcall's own 3.5 s, control returns about 8.9 s after the "dropfirst" trigger.
		StartCoroutine ("parkingcall");
	
	}
	/// <summary>
	/// At 2.5 s the screen darkens. At 3.5 s all twenty dropmen are hidden without checking the
	/// level, so no level flag is needed. The driver objects are swapped, driving control and HUD
	/// return, and the park message shows.
	/// </summary>
	IEnumerator parkingcall(){
		yield return new WaitForSeconds (2.5f);
		blackpanel.SetActive (true);
		yield return new WaitForSeconds (1.0f);
		dropman1.SetActive (false);
		dropman2.SetActive (false);
		dropman3.SetActive (false);
		dropman4.SetActive (false);
		dropman5.SetActive (false);
		dropman6.SetActive (false);
		dropman7.SetActive (false);
		dropman8.SetActive (false);
		dropman9.SetActive (false);
		dropman10.SetActive (false);
		dropman11.SetActive (false);
		dropman12.SetActive (false);
		dropman13.SetActive (false);
		dropman14.SetActive (false);
		dropman15.SetActive (false);
		dropman16.SetActive (false);
		dropman17.SetActive (false);
		dropman18.SetActive (false);
		dropman19.SetActive (false);
		dropman20.SetActive (false);

		driver.SetActive (false);
		autositdriver.SetActive (true);
		rcccam.SetActive (true);
		dropcam.SetActive (false);
		GetComponent<Rigidbody> ().isKinematic = false;
		rcccanvas.SetActive (true);
		canvaseffect.SetActive (false);
		minimapcam.SetActive (true);
		blackpanel.SetActive (false);
		parkmsg.SetActive (true);
		StartCoroutine ("parkingmsgcall");
	}
	/// <summary>
	/// The park message stays up for 2.5 s.
	/// </summary>
	IEnumerator parkingmsgcall(){
		yield return new WaitForSeconds (2.5f);
		parkmsg.SetActive (false);
	}
	IEnumerator blackpanelcompletecall(){
		yield return new WaitForSeconds (1.3f);
		blackpanel.SetActive (true);
	}
	/// <summary>
	/// Sets the flag that Update polls to load the "failcomplete" scene.
	/// </summary>
	IEnumerator completecall(){
		yield return new WaitForSeconds (2.5f);
		complete = true;
	}
	/// <summary>
	/// Sets fail after the same 2.5 s delay used for completion, leaving time for the broken-mirror
	/// or rule-break screen to show.
	/// </summary>
	IEnumerator failcall(){
		yield return new WaitForSeconds (2.5f);
		fail = true;
	}
	/// <summary>
	/// Hides the first-offence warning after 1.5 s.
	/// </summary>
	IEnumerator warningcall(){
		yield return new WaitForSeconds (1.5f);
		warning.SetActive(false);
	}
	/// <summary>
	/// Ends the 10.5 s signal lockout, so the next red trigger is counted again.
	/// </summary>
	IEnumerator signalfalsecall(){
		yield return new WaitForSeconds (10.5f);
		rightsignal = false;
		wrongsignal = false;
	}

}
