/*
 * Runs a level's intro cutscene and then hands control to the player's car, for whichever of
 * twenty numbered object sets levelselection.lvlN selects. Update polls static flags raised by
 * level1cube, mainscript and driverdooropen. Each raised flag starts a coroutine and is cleared at
 * once, so it fires once per raise. Each coroutine waits, toggles scene objects and starts the
 * next one by name. This forms three chains: the caller's phone pickup, the call between caller
 * and driver that ends in a garage swap, and the fade into driving that shows the car seat,
 * cameras and city. The static skip flag, set by skipfunction, stops the call chain and jumps
 * straight to the driving state.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Being a MonoBehaviour lets Unity call Start and Update and run the coroutines. A coroutine stops
/// if this component's GameObject is deactivated or destroyed, which would freeze whichever chain
/// is pending.
/// </summary>
public class level1script : MonoBehaviour {
	/// <summary>
	/// Group 1 of twenty parallel groups; group N is touched only while levelselection.lvlN is
	/// true. mobileN and manN's Animator set up the ringing phone. manN and startcamN are swapped
	/// for mobilemanN and camN. callmanN and its two mesh renderers show the caller during the
	/// call. manNpanel appears after the talk. pickmanN and parkingplotN replace camN and callmanN
	/// at the garage swap.
	/// </summary>
	public GameObject mobile1;
	public GameObject man1;
	public GameObject mobileman1;
	public GameObject cam1;
	public GameObject startcam1;
	public GameObject callman1;
	/// <summary>
	/// Not level-specific despite its number: cam2viewcall turns it on for every level, and the
	/// garage swap in driverscenecall or skipfunction turns it off.
	/// </summary>
	public GameObject cam1_1;
	public GameObject callmanmesh1;
	public GameObject callmanmobilemesh1;
	public GameObject man1panel;
	public GameObject pickman1;
	public GameObject parkingplot1;

	/// <summary>
	/// Groups 2 to 20 repeat group 1's roles field for field, without cam1_1. Adding a level means
	/// a new group here and a matching branch in every per-level block below.
	/// </summary>
	public GameObject mobile2;
	public GameObject man2;
	public GameObject mobileman2;
	public GameObject cam2;
	public GameObject startcam2;
	public GameObject callman2;
	public GameObject callmanmesh2;
	public GameObject callmanmobilemesh2;
	public GameObject man2panel;
	public GameObject pickman2;
	public GameObject parkingplot2;

	public GameObject mobile3;
	public GameObject man3;
	public GameObject mobileman3;
	public GameObject cam3;
	public GameObject startcam3;
	public GameObject callman3;
	public GameObject callmanmesh3;
	public GameObject callmanmobilemesh3;
	public GameObject man3panel;
	public GameObject pickman3;
	public GameObject parkingplot3;

	public GameObject mobile4;
	public GameObject man4;
	public GameObject mobileman4;
	public GameObject cam4;
	public GameObject startcam4;
	public GameObject callman4;
	public GameObject callmanmesh4;
	public GameObject callmanmobilemesh4;
	public GameObject man4panel;
	public GameObject pickman4;
	public GameObject parkingplot4;

	public GameObject mobile5;
	public GameObject man5;
	public GameObject mobileman5;
	public GameObject cam5;
	public GameObject startcam5;
	public GameObject callman5;
	public GameObject callmanmesh5;
	public GameObject callmanmobilemesh5;
	public GameObject man5panel;
	public GameObject pickman5;
	public GameObject parkingplot5;

	public GameObject mobile6;
	public GameObject man6;
	public GameObject mobileman6;
	public GameObject cam6;
	public GameObject startcam6;
	public GameObject callman6;
	public GameObject callmanmesh6;
	public GameObject callmanmobilemesh6;
	public GameObject man6panel;
	public GameObject pickman6;
	public GameObject parkingplot6;

	public GameObject mobile7;
	public GameObject man7;
	public GameObject mobileman7;
	public GameObject cam7;
	public GameObject startcam7;
	public GameObject callman7;
	public GameObject callmanmesh7;
	public GameObject callmanmobilemesh7;
	public GameObject man7panel;
	public GameObject pickman7;
	public GameObject parkingplot7;

	public GameObject mobile8;
	public GameObject man8;
	public GameObject mobileman8;
	public GameObject cam8;
	public GameObject startcam8;
	public GameObject callman8;
	public GameObject callmanmesh8;
	public GameObject callmanmobilemesh8;
	public GameObject man8panel;
	public GameObject pickman8;
	public GameObject parkingplot8;

	public GameObject mobile9;
	public GameObject man9;
	public GameObject mobileman9;
	public GameObject cam9;
	public GameObject startcam9;
	public GameObject callman9;
	public GameObject callmanmesh9;
	public GameObject callmanmobilemesh9;
	public GameObject man9panel;
	public GameObject pickman9;
	public GameObject parkingplot9;

	public GameObject mobile10;
	public GameObject man10;
	public GameObject mobileman10;
	public GameObject cam10;
	public GameObject startcam10;
	public GameObject callman10;
	public GameObject callmanmesh10;
	public GameObject callmanmobilemesh10;
	public GameObject man10panel;
	public GameObject pickman10;
	public GameObject parkingplot10;

	public GameObject mobile11;
	public GameObject man11;
	public GameObject mobileman11;
	public GameObject cam11;
	public GameObject startcam11;
	public GameObject callman11;
	public GameObject callmanmesh11;
	public GameObject callmanmobilemesh11;
	public GameObject man11panel;
	public GameObject pickman11;
	public GameObject parkingplot11;

	public GameObject mobile12;
	public GameObject man12;
	public GameObject mobileman12;
	public GameObject cam12;
	public GameObject startcam12;
	public GameObject callman12;
	public GameObject callmanmesh12;
	public GameObject callmanmobilemesh12;
	public GameObject man12panel;
	public GameObject pickman12;
	public GameObject parkingplot12;

	public GameObject mobile13;
	public GameObject man13;
	public GameObject mobileman13;
	public GameObject cam13;
	public GameObject startcam13;
	public GameObject callman13;
	public GameObject callmanmesh13;
	public GameObject callmanmobilemesh13;
	public GameObject man13panel;
	public GameObject pickman13;
	public GameObject parkingplot13;

	public GameObject mobile14;
	public GameObject man14;
	public GameObject mobileman14;
	public GameObject cam14;
	public GameObject startcam14;
	public GameObject callman14;
	public GameObject callmanmesh14;
	public GameObject callmanmobilemesh14;
	public GameObject man14panel;
	public GameObject pickman14;
	public GameObject parkingplot14;

	public GameObject mobile15;
	public GameObject man15;
	public GameObject mobileman15;
	public GameObject cam15;
	public GameObject startcam15;
	public GameObject callman15;
	public GameObject callmanmesh15;
	public GameObject callmanmobilemesh15;
	public GameObject man15panel;
	public GameObject pickman15;
	public GameObject parkingplot15;

	public GameObject mobile16;
	public GameObject man16;
	public GameObject mobileman16;
	public GameObject cam16;
	public GameObject startcam16;
	public GameObject callman16;
	public GameObject callmanmesh16;
	public GameObject callmanmobilemesh16;
	public GameObject man16panel;
	public GameObject pickman16;
	public GameObject parkingplot16;

	public GameObject mobile17;
	public GameObject man17;
	public GameObject mobileman17;
	public GameObject cam17;
	public GameObject startcam17;
	public GameObject callman17;
	public GameObject callmanmesh17;
	public GameObject callmanmobilemesh17;
	public GameObject man17panel;
	public GameObject pickman17;
	public GameObject parkingplot17;

	public GameObject mobile18;
	public GameObject man18;
	public GameObject mobileman18;
	public GameObject cam18;
	public GameObject startcam18;
	public GameObject callman18;
	public GameObject callmanmesh18;
	public GameObject callmanmobilemesh18;
	public GameObject man18panel;
	public GameObject pickman18;
	public GameObject parkingplot18;

	public GameObject mobile19;
	public GameObject man19;
	public GameObject mobileman19;
	public GameObject cam19;
	public GameObject startcam19;
	public GameObject callman19;
	public GameObject callmanmesh19;
	public GameObject callmanmobilemesh19;
	public GameObject man19panel;
	public GameObject pickman19;
	public GameObject parkingplot19;

	public GameObject mobile20;
	public GameObject man20;
	public GameObject mobileman20;
	public GameObject cam20;
	public GameObject startcam20;
	public GameObject callman20;
	public GameObject callmanmesh20;
	public GameObject callmanmobilemesh20;
	public GameObject man20panel;
	public GameObject pickman20;
	public GameObject parkingplot20;

	/// <summary>
	/// Filled in Start from man1 to man20 and used only to set the "call" bool in Update.
	/// </summary>
	private Animator man1anim;
	private Animator man2anim;
	private Animator man3anim;
	private Animator man4anim;
	private Animator man5anim;
	private Animator man6anim;
	private Animator man7anim;
	private Animator man8anim;
	private Animator man9anim;
	private Animator man10anim;
	private Animator man11anim;
	private Animator man12anim;
	private Animator man13anim;
	private Animator man14anim;
	private Animator man15anim;
	private Animator man16anim;
	private Animator man17anim;
	private Animator man18anim;
	private Animator man19anim;
	private Animator man20anim;

	/// <summary>
	/// Objects shared by all levels. blackpanel is switched on before each scene change and off
	/// after it, so a step that turns it on relies on a later step in the same chain to turn it
	/// off.
	/// </summary>
	public GameObject blackpanel;
	/// <summary>
	/// Shown by againcall once the caller's phone view is up, and hidden at the garage swap.
	/// </summary>
	public GameObject cameralinesepration;
	public GameObject driver;
	public GameObject dialsound;
	public GameObject attendsound;
	public GameObject driverpanel;
	public GameObject drivertext2;
	public GameObject rcccam;
	public GameObject toppoint;
	public GameObject minimapcam;
	public GameObject driversit1;
	public GameObject driversit2;
	public GameObject driversit3;
	public GameObject city;
	public GameObject garage;
	public GameObject ofc;
	public GameObject drivercam;
	public GameObject drivercamsit;
	public GameObject ofcdoor;
	public GameObject driverwalk;
	public GameObject driveropnendoor;
	/// <summary>
	/// Shown 8.2 s after the call chain begins (see callpickcall). It is hidden by the garage swap
	/// or by skipfunction itself.
	/// </summary>
	public GameObject skipbtn;
	/// <summary>
	/// Public static, so other code reads them through the class name and they outlive a scene
	/// reload; Start resets them. panelactive turns true after the caller's view is shown, and
	/// playercaractive when driving begins. doorcloseactive turns true only on the caractivecall
	/// route.
	/// </summary>
	public static bool panelactive;
	public static bool playercaractive;
	public static bool doorcloseactive;
	/// <summary>
	/// Tested after the wait in each call-chain step from manpanelcall onward. Once it is true,
	/// those steps do nothing and start no successor.
	/// </summary>
	public static bool skip;

	/// <summary>
	/// Resets shared state for a fresh run and caches the twenty animators. Every man1 to man20
	/// field must be assigned and carry an Animator, or the SetBool calls in Update will throw.
	/// </summary>
	void Start () {
		// Restored to 1 because every step here waits with WaitForSeconds, which runs on scaled
		// time; at a scale of 0 no chain would advance.
		Time.timeScale = 1;
		panelactive = false;
		playercaractive = false;
		doorcloseactive = false;
		skip = false;
		man1anim = man1.GetComponent<Animator > ();
		man2anim = man2.GetComponent<Animator > ();
		man3anim = man3.GetComponent<Animator > ();
		man4anim = man4.GetComponent<Animator > ();
		man5anim = man5.GetComponent<Animator > ();
		man6anim = man6.GetComponent<Animator > ();
		man7anim = man7.GetComponent<Animator > ();
		man8anim = man8.GetComponent<Animator > ();
		man9anim = man9.GetComponent<Animator > ();
		man10anim = man10.GetComponent<Animator > ();
		man11anim = man11.GetComponent<Animator > ();
		man12anim = man12.GetComponent<Animator > ();
		man13anim = man13.GetComponent<Animator > ();
		man14anim = man14.GetComponent<Animator > ();
		man15anim = man15.GetComponent<Animator > ();
		man16anim = man16.GetComponent<Animator > ();
		man17anim = man17.GetComponent<Animator > ();
		man18anim = man18.GetComponent<Animator > ();
		man19anim = man19.GetComponent<Animator > ();
		man20anim = man20.GetComponent<Animator > ();

	}

	/// <summary>
	/// Polls four external one-shot flags every frame. Each block starts its coroutines and then
	/// clears its flag, so a flag raised once starts its chain once. If a flag stayed set, a new
	/// copy of the chain would start every frame.
	/// </summary>
	void Update () {
		if (level1cube.scripton) {

			// The level checks are separate ifs, not else-ifs, so every true lvlN flag is acted
			// on, not just the first.
			if (levelselection.lvl1){
				man1anim.SetBool ("call", true);
				mobile1.SetActive (true);
			}
			if (levelselection.lvl2){
				man2anim.SetBool ("call", true);
				mobile2.SetActive (true);
			}
			if (levelselection.lvl3){
				man3anim.SetBool ("call", true);
				mobile3.SetActive (true);
			}
			if (levelselection.lvl4){
				man4anim.SetBool ("call", true);
				mobile4.SetActive (true);
			}
			if (levelselection.lvl5){
				man5anim.SetBool ("call", true);
				mobile5.SetActive (true);
			}
			if (levelselection.lvl6){
				man6anim.SetBool ("call", true);
				mobile6.SetActive (true);
			}
			if (levelselection.lvl7){
				man7anim.SetBool ("call", true);
				mobile7.SetActive (true);
			}
			if (levelselection.lvl8){
				man8anim.SetBool ("call", true);
				mobile8.SetActive (true);
			}
			if (levelselection.lvl9){
				man9anim.SetBool ("call", true);
				mobile9.SetActive (true);
			}
			if (levelselection.lvl10){
				man10anim.SetBool ("call", true);
				mobile10.SetActive (true);
			}
			if (levelselection.lvl11){
				man11anim.SetBool ("call", true);
				mobile11.SetActive (true);
			}
			if (levelselection.lvl12){
				man12anim.SetBool ("call", true);
				mobile12.SetActive (true);
			}
			if (levelselection.lvl13){
				man13anim.SetBool ("call", true);
				mobile13.SetActive (true);
			}
			if (levelselection.lvl14){
				man14anim.SetBool ("call", true);
				mobile14.SetActive (true);
			}
			if (levelselection.lvl15){
				man15anim.SetBool ("call", true);
				mobile15.SetActive (true);
			}
			if (levelselection.lvl16){
				man16anim.SetBool ("call", true);
				mobile16.SetActive (true);
			}
			if (levelselection.lvl17){
				man17anim.SetBool ("call", true);
				mobile17.SetActive (true);
			}
			if (levelselection.lvl18){
				man18anim.SetBool ("call", true);
				mobile18.SetActive (true);
			}
			if (levelselection.lvl19){
				man19anim.SetBool ("call", true);
				mobile19.SetActive (true);
			}
			if (levelselection.lvl20){
				man20anim.SetBool ("call", true);
				mobile20.SetActive (true);
			}

			// Coroutines here are started by string name. Renaming a coroutine method means
			// changing every matching string, and a mismatch is not caught at compile time.
			StartCoroutine ("level1call");
			level1cube.scripton = false;
		}
		// Begins the call chain. Timeline from this frame: 1.3 s view switch (cam2viewcall), 2 s
		// caller meshes shown, 4.4 s dial sound, 6.2 s answer sound, 8.2 s driver panel and skip
		// button, 16.0 s caller panel, 28.7 s second driver text, 30.2 s fade, 31.2 s garage swap.
		if (mainscript.cam2active) {

			if (levelselection.lvl1){
				callman1.SetActive (true);
			}
			if (levelselection.lvl2){
				callman2.SetActive (true);
			}
			if (levelselection.lvl3){
				callman3.SetActive (true);
			}
			if (levelselection.lvl4){
				callman4.SetActive (true);
			}
			if (levelselection.lvl5){
				callman5.SetActive (true);
			}
			if (levelselection.lvl6){
				callman6.SetActive (true);
			}
			if (levelselection.lvl7){
				callman7.SetActive (true);
			}
			if (levelselection.lvl8){
				callman8.SetActive (true);
			}
			if (levelselection.lvl9){
				callman9.SetActive (true);
			}
			if (levelselection.lvl10){
				callman10.SetActive (true);
			}
			if (levelselection.lvl11){
				callman11.SetActive (true);
			}
			if (levelselection.lvl12){
				callman12.SetActive (true);
			}
			if (levelselection.lvl13){
				callman13.SetActive (true);
			}
			if (levelselection.lvl14){
				callman14.SetActive (true);
			}
			if (levelselection.lvl15){
				callman15.SetActive (true);
			}
			if (levelselection.lvl16){
				callman16.SetActive (true);
			}
			if (levelselection.lvl17){
				callman17.SetActive (true);
			}
			if (levelselection.lvl18){
				callman18.SetActive (true);
			}
			if (levelselection.lvl19){
				callman19.SetActive (true);
			}
			if (levelselection.lvl20){
				callman20.SetActive (true);
			}

			// Both coroutines start in the same frame and run side by side. Their 1.3 s and 2 s
			// waits decide which changes happen first, not the order of these calls.
			StartCoroutine ("cam2viewcall");
			StartCoroutine ("cam2viewagaincall");
			mainscript.cam2active = false;

		}
		// Leads through caractivecall to gamestartcall, so driving begins 3.2 + 1.3 = 4.5 s after
		// this flag is seen.
		if (driverdooropen.gamestart) {

			StartCoroutine ("caractivecall");
			driverdooropen.gamestart = false;

		}
		// A shorter route to the same gamestartcall: 0.5 + 1.3 = 1.8 s, and doorcloseactive is
		// left unchanged.
		if(driverdooropen.gamestart2){

			StartCoroutine ("caractivecall2");
			driverdooropen.gamestart2 = false;
		}
	}

	/// <summary>
	/// First link of the pickup chain. It fades to black 2.5 s after the ringing starts, and
	/// againcall swaps objects 1 s later, so the swap happens under the black panel 3.5 s after
	/// scripton was seen.
	/// </summary>
	IEnumerator level1call()
	{
		yield return new WaitForSeconds (2.5f);
		blackpanel.SetActive (true);
		StartCoroutine ("againcall");
	
	}

	/// <summary>
	/// Replaces the standing manN and startcamN with mobilemanN and camN for the selected level,
	/// then lifts the black panel.
	/// </summary>
	IEnumerator againcall()
	{
		yield return new WaitForSeconds (1);
		if (levelselection.lvl1)
		{
			man1.SetActive (false);
			mobileman1.SetActive (true);
			cam1.SetActive (true);
			startcam1.SetActive (false);
		}
		if (levelselection.lvl2)
		{
			man2.SetActive (false);
			mobileman2.SetActive (true);
			cam2.SetActive (true);
			startcam2.SetActive (false);
		}
		if (levelselection.lvl3)
		{
			man3.SetActive (false);
			mobileman3.SetActive (true);
			cam3.SetActive (true);
			startcam3.SetActive (false);
		}
		if (levelselection.lvl4)
		{
			man4.SetActive (false);
			mobileman4.SetActive (true);
			cam4.SetActive (true);
			startcam4.SetActive (false);
		}
		if (levelselection.lvl5)
		{
			man5.SetActive (false);
			mobileman5.SetActive (true);
			cam5.SetActive (true);
			startcam5.SetActive (false);
		}
		if (levelselection.lvl6)
		{
			man6.SetActive (false);
			mobileman6.SetActive (true);
			cam6.SetActive (true);
			startcam6.SetActive (false);
		}
		if (levelselection.lvl7)
		{
			man7.SetActive (false);
			mobileman7.SetActive (true);
			cam7.SetActive (true);
			startcam7.SetActive (false);
		}
		if (levelselection.lvl8)
		{
			man8.SetActive (false);
			mobileman8.SetActive (true);
			cam8.SetActive (true);
			startcam8.SetActive (false);
		}
		if (levelselection.lvl9)
		{
			man9.SetActive (false);
			mobileman9.SetActive (true);
			cam9.SetActive (true);
			startcam9.SetActive (false);
		}
		if (levelselection.lvl10)
		{
			man10.SetActive (false);
			mobileman10.SetActive (true);
			cam10.SetActive (true);
			startcam10.SetActive (false);
		}
		if (levelselection.lvl11)
		{
			man11.SetActive (false);
			mobileman11.SetActive (true);
			cam11.SetActive (true);
			startcam11.SetActive (false);
		}
		if (levelselection.lvl12)
		{
			man12.SetActive (false);
			mobileman12.SetActive (true);
			cam12.SetActive (true);
			startcam12.SetActive (false);
		}
		if (levelselection.lvl13)
		{
			man13.SetActive (false);
			mobileman13.SetActive (true);
			cam13.SetActive (true);
			startcam13.SetActive (false);
		}
		if (levelselection.lvl14)
		{
			man14.SetActive (false);
			mobileman14.SetActive (true);
			cam14.SetActive (true);
			startcam14.SetActive (false);
		}
		if (levelselection.lvl15)
		{
			man15.SetActive (false);
			mobileman15.SetActive (true);
			cam15.SetActive (true);
			startcam15.SetActive (false);
		}
		if (levelselection.lvl16)
		{
			man16.SetActive (false);
			mobileman16.SetActive (true);
			cam16.SetActive (true);
			startcam16.SetActive (false);
		}
		if (levelselection.lvl17)
		{
			man17.SetActive (false);
			mobileman17.SetActive (true);
			cam17.SetActive (true);
			startcam17.SetActive (false);
		}
		if (levelselection.lvl18)
		{
			man18.SetActive (false);
			mobileman18.SetActive (true);
			cam18.SetActive (true);
			startcam18.SetActive (false);
		}
		if (levelselection.lvl19)
		{
			man19.SetActive (false);
			mobileman19.SetActive (true);
			cam19.SetActive (true);
			startcam19.SetActive (false);
		}
		if (levelselection.lvl20)
		{
			man20.SetActive (false);
			mobileman20.SetActive (true);
			cam20.SetActive (true);
			startcam20.SetActive (false);
		}
		// Shared elements appear in the same frame as the per-level swap, and the fade from
		// level1call is lifted only after the swap is done.
		cameralinesepration.SetActive (true);
		blackpanel.SetActive (false);
		// Set only here after the view swap; in this class only Start resets it.
		panelactive = true;	

	}
	/// <summary>
	/// 1.3 s after cam2active, lifts the black panel in case an earlier step left it on. It then
	/// shows the shared call view cam1_1, the driver and the office.
	/// </summary>
	IEnumerator cam2viewcall()
	{
		yield return new WaitForSeconds (1.3f);
		blackpanel.SetActive (false);
		cam1_1.SetActive (true);
		driver.SetActive (true);
		ofc.SetActive (true);
	}
	/// <summary>
	/// At 2 s, hides mobilemanN and makes the caller visible inside callmanN by enabling renderers
	/// rather than activating objects. It then starts the dial chain.
	/// </summary>
	IEnumerator cam2viewagaincall()
	{
		yield return new WaitForSeconds (2);
		if (levelselection.lvl1)
		{
			mobileman1.SetActive (false);
			// callmanmeshN needs a SkinnedMeshRenderer and callmanmobilemeshN a MeshRenderer. If
			// either is missing, the assignment throws, which ends this coroutine before dialcall
			// starts.
			callmanmesh1.gameObject.GetComponent <SkinnedMeshRenderer> ().enabled = true;
			callmanmobilemesh1.gameObject.GetComponent <MeshRenderer> ().enabled = true;
		}
		if (levelselection.lvl2)
		{
			mobileman2.SetActive (false);
			callmanmesh2.gameObject.GetComponent <SkinnedMeshRenderer> ().enabled = true;
			callmanmobilemesh2.gameObject.GetComponent <MeshRenderer> ().enabled = true;
		}
		if (levelselection.lvl3)
		{
			mobileman3.SetActive (false);
			callmanmesh3.gameObject.GetComponent <SkinnedMeshRenderer> ().enabled = true;
			callmanmobilemesh3.gameObject.GetComponent <MeshRenderer> ().enabled = true;
		}
		if (levelselection.lvl4)
		{
			mobileman4.SetActive (false);
			callmanmesh4.gameObject.GetComponent <SkinnedMeshRenderer> ().enabled = true;
			callmanmobilemesh4.gameObject.GetComponent <MeshRenderer> ().enabled = true;
		}
		if (levelselection.lvl5)
		{
			mobileman5.SetActive (false);
			callmanmesh5.gameObject.GetComponent <SkinnedMeshRenderer> ().enabled = true;
			callmanmobilemesh5.gameObject.GetComponent <MeshRenderer> ().enabled = true;
		}
		if (levelselection.lvl6)
		{
			mobileman6.SetActive (false);
			callmanmesh6.gameObject.GetComponent <SkinnedMeshRenderer> ().enabled = true;
			callmanmobilemesh6.gameObject.GetComponent <MeshRenderer> ().enabled = true;
		}
		if (levelselection.lvl7)
		{
			mobileman7.SetActive (false);
			callmanmesh7.gameObject.GetComponent <SkinnedMeshRenderer> ().enabled = true;
			callmanmobilemesh7.gameObject.GetComponent <MeshRenderer> ().enabled = true;
		}
		if (levelselection.lvl8)
		{
			mobileman8.SetActive (false);
			callmanmesh8.gameObject.GetComponent <SkinnedMeshRenderer> ().enabled = true;
			callmanmobilemesh8.gameObject.GetComponent <MeshRenderer> ().enabled = true;
		}
		if (levelselection.lvl9)
		{
			mobileman9.SetActive (false);
			callmanmesh9.gameObject.GetComponent <SkinnedMeshRenderer> ().enabled = true;
			callmanmobilemesh9.gameObject.GetComponent <MeshRenderer> ().enabled = true;
		}
		if (levelselection.lvl10)
		{
			mobileman10.SetActive (false);
			callmanmesh10.gameObject.GetComponent <SkinnedMeshRenderer> ().enabled = true;
			callmanmobilemesh10.gameObject.GetComponent <MeshRenderer> ().enabled = true;
		}
		if (levelselection.lvl11)
		{
			mobileman11.SetActive (false);
			callmanmesh11.gameObject.GetComponent <SkinnedMeshRenderer> ().enabled = true;
			callmanmobilemesh11.gameObject.GetComponent <MeshRenderer> ().enabled = true;
		}
		if (levelselection.lvl12)
		{
			mobileman12.SetActive (false);
			callmanmesh12.gameObject.GetComponent <SkinnedMeshRenderer> ().enabled = true;
			callmanmobilemesh12.gameObject.GetComponent <MeshRenderer> ().enabled = true;
		}
		if (levelselection.lvl13)
		{
			mobileman13.SetActive (false);
			callmanmesh13.gameObject.GetComponent <SkinnedMeshRenderer> ().enabled = true;
			callmanmobilemesh13.gameObject.GetComponent <MeshRenderer> ().enabled = true;
		}
		if (levelselection.lvl14)
		{
			mobileman14.SetActive (false);
			callmanmesh14.gameObject.GetComponent <SkinnedMeshRenderer> ().enabled = true;
			callmanmobilemesh14.gameObject.GetComponent <MeshRenderer> ().enabled = true;
		}
		if (levelselection.lvl15)
		{
			mobileman15.SetActive (false);
			callmanmesh15.gameObject.GetComponent <SkinnedMeshRenderer> ().enabled = true;
			callmanmobilemesh15.gameObject.GetComponent <MeshRenderer> ().enabled = true;
		}
		if (levelselection.lvl16)
		{
			mobileman16.SetActive (false);
			callmanmesh16.gameObject.GetComponent <SkinnedMeshRenderer> ().enabled = true;
			callmanmobilemesh16.gameObject.GetComponent <MeshRenderer> ().enabled = true;
		}
		if (levelselection.lvl17)
		{
			mobileman17.SetActive (false);
			callmanmesh17.gameObject.GetComponent <SkinnedMeshRenderer> ().enabled = true;
			callmanmobilemesh17.gameObject.GetComponent <MeshRenderer> ().enabled = true;
		}
		if (levelselection.lvl18)
		{
			mobileman18.SetActive (false);
			callmanmesh18.gameObject.GetComponent <SkinnedMeshRenderer> ().enabled = true;
			callmanmobilemesh18.gameObject.GetComponent <MeshRenderer> ().enabled = true;
		}
		if (levelselection.lvl19)
		{
			mobileman19.SetActive (false);
			callmanmesh19.gameObject.GetComponent <SkinnedMeshRenderer> ().enabled = true;
			callmanmobilemesh19.gameObject.GetComponent <MeshRenderer> ().enabled = true;
		}
		if (levelselection.lvl20)
		{
			mobileman20.SetActive (false);
			callmanmesh20.gameObject.GetComponent <SkinnedMeshRenderer> ().enabled = true;
			callmanmobilemesh20.gameObject.GetComponent <MeshRenderer> ().enabled = true;
		}
		// Turns the black panel off again; this has no effect if cam2viewcall already did so at
		// 1.3 s.
		blackpanel.SetActive (false);
		StartCoroutine ("dialcall");
	}
	/// <summary>
	/// 2.4 s after the caller appears, this starts callpickcall and plays the dial sound by
	/// activating its object. Both happen in the same frame, so callpickcall's wait is counted from
	/// the dial sound.
	/// </summary>
	IEnumerator dialcall()
	{
		yield return new WaitForSeconds (2.4f);
		StartCoroutine ("callpickcall");
		dialsound.SetActive (true);
	}
	/// <summary>
	/// Plays the answer sound at 1.8 s. It then shows the driver panel and skip button together and
	/// starts manpanelcall.
	/// </summary>
	IEnumerator callpickcall()
	{
		yield return new WaitForSeconds (1.8f);
		attendsound.SetActive (true);
		// This second wait is inside the same coroutine, so the panel appears 1.8 + 2 = 3.8 s
		// after callpickcall started, at 8.2 s on the chain timeline.
		yield return new WaitForSeconds (2);
		driverpanel.SetActive (true);
		skipbtn.SetActive (true);
		StartCoroutine ("manpanelcall");
	}
	/// <summary>
	/// After 7.8 s, unless skip was pressed, shows the selected caller's panel and freezes the
	/// driver's Animator while it is up.
	/// </summary>
	IEnumerator manpanelcall()
	{
		yield return new WaitForSeconds (7.8f);
		// If skip was set during the wait, this step and the rest of the chain are dropped,
		// because the successor is started only inside this branch.
		if (!skip) {
			if (levelselection.lvl1) {
				man1panel.SetActive (true);
			}
			if (levelselection.lvl2) {
				man2panel.SetActive (true);
			}
			if (levelselection.lvl3) {
				man3panel.SetActive (true);
			}
			if (levelselection.lvl4) {
				man4panel.SetActive (true);
			}
			if (levelselection.lvl5) {
				man5panel.SetActive (true);
			}
			if (levelselection.lvl6) {
				man6panel.SetActive (true);
			}
			if (levelselection.lvl7) {
				man7panel.SetActive (true);
			}
			if (levelselection.lvl8) {
				man8panel.SetActive (true);
			}
			if (levelselection.lvl9) {
				man9panel.SetActive (true);
			}
			if (levelselection.lvl10) {
				man10panel.SetActive (true);
			}
			if (levelselection.lvl11) {
				man11panel.SetActive (true);
			}
			if (levelselection.lvl12) {
				man12panel.SetActive (true);
			}
			if (levelselection.lvl13) {
				man13panel.SetActive (true);
			}
			if (levelselection.lvl14) {
				man14panel.SetActive (true);
			}
			if (levelselection.lvl15) {
				man15panel.SetActive (true);
			}
			if (levelselection.lvl16) {
				man16panel.SetActive (true);
			}
			if (levelselection.lvl17) {
				man17panel.SetActive (true);
			}
			if (levelselection.lvl18) {
				man18panel.SetActive (true);
			}
			if (levelselection.lvl19) {
				man19panel.SetActive (true);
			}
			if (levelselection.lvl20) {
				man20panel.SetActive (true);
			}
			// Disabling the driver's Animator holds the driver's current pose; drivertext2call
			// enables it again 12.7 s later.
			driver.gameObject.GetComponent<Animator> ().enabled = false;
			StartCoroutine ("drivertext2call");
		}
	}
	/// <summary>
	/// Restores the driver animation, shows the second driver text and continues toward the garage
	/// swap.
	/// </summary>
	IEnumerator drivertext2call()
	{
		yield return new WaitForSeconds (12.7f);
		if (!skip) {
			driver.gameObject.GetComponent<Animator> ().enabled = true;
			drivertext2.SetActive (true);
			StartCoroutine ("drivertext2nextcall");
		}
	}
	/// <summary>
	/// Fades to black 1.5 s after the second text; driverscenecall swaps scenes under the black
	/// panel 1 s later.
	/// </summary>
	IEnumerator drivertext2nextcall()
	{
		yield return new WaitForSeconds (1.5f);
		if (!skip) {
			blackpanel.SetActive (true);
			StartCoroutine ("driverscenecall");
		}
	}
	/// <summary>
	/// Final call-chain link: it switches the selected level from the call scene to the garage
	/// scene and removes the call-view objects.
	/// </summary>
	IEnumerator driverscenecall()
	{
		yield return new WaitForSeconds (1);
		if (!skip) {
			if (levelselection.lvl1) {
				cam1.SetActive (false);
				man1panel.SetActive (false);
				callman1.SetActive (false);
				pickman1.SetActive (true);
				parkingplot1.SetActive (true);
			}
			if (levelselection.lvl2) {
				cam2.SetActive (false);
				man2panel.SetActive (false);
				callman2.SetActive (false);
				pickman2.SetActive (true);
				parkingplot2.SetActive (true);
			}
			if (levelselection.lvl3) {
				cam3.SetActive (false);
				man3panel.SetActive (false);
				callman3.SetActive (false);
				pickman3.SetActive (true);
				parkingplot3.SetActive (true);
			}
			if (levelselection.lvl4) {
				cam4.SetActive (false);
				man4panel.SetActive (false);
				callman4.SetActive (false);
				pickman4.SetActive (true);
				parkingplot4.SetActive (true);
			}
			if (levelselection.lvl5) {
				cam5.SetActive (false);
				man5panel.SetActive (false);
				callman5.SetActive (false);
				pickman5.SetActive (true);
				parkingplot5.SetActive (true);
			}
			if (levelselection.lvl6) {
				cam6.SetActive (false);
				man6panel.SetActive (false);
				callman6.SetActive (false);
				pickman6.SetActive (true);
				parkingplot6.SetActive (true);
			}
			if (levelselection.lvl7) {
				cam7.SetActive (false);
				man7panel.SetActive (false);
				callman7.SetActive (false);
				pickman7.SetActive (true);
				parkingplot7.SetActive (true);
			}
			if (levelselection.lvl8) {
				cam8.SetActive (false);
				man8panel.SetActive (false);
				callman8.SetActive (false);
				pickman8.SetActive (true);
				parkingplot8.SetActive (true);
			}
			if (levelselection.lvl9) {
				cam9.SetActive (false);
				man9panel.SetActive (false);
				callman9.SetActive (false);
				pickman9.SetActive (true);
				parkingplot9.SetActive (true);
			}
			if (levelselection.lvl10) {
				cam10.SetActive (false);
				man10panel.SetActive (false);
				callman10.SetActive (false);
				pickman10.SetActive (true);
				parkingplot10.SetActive (true);
			}
			if (levelselection.lvl11) {
				cam11.SetActive (false);
				man11panel.SetActive (false);
				callman11.SetActive (false);
				pickman11.SetActive (true);
				parkingplot11.SetActive (true);
			}
			if (levelselection.lvl12) {
				cam12.SetActive (false);
				man12panel.SetActive (false);
				callman12.SetActive (false);
				pickman12.SetActive (true);
				parkingplot12.SetActive (true);
			}
			if (levelselection.lvl13) {
				cam13.SetActive (false);
				man13panel.SetActive (false);
				callman13.SetActive (false);
				pickman13.SetActive (true);
				parkingplot13.SetActive (true);
			}
			if (levelselection.lvl14) {
				cam14.SetActive (false);
				man14panel.SetActive (false);
				callman14.SetActive (false);
				pickman14.SetActive (true);
				parkingplot14.SetActive (true);
			}
			if (levelselection.lvl15) {
				cam15.SetActive (false);
				man15panel.SetActive (false);
				callman15.SetActive (false);
				pickman15.SetActive (true);
				parkingplot15.SetActive (true);
			}
			if (levelselection.lvl16) {
				cam16.SetActive (false);
				man16panel.SetActive (false);
				callman16.SetActive (false);
				pickman16.SetActive (true);
				parkingplot16.SetActive (true);
			}
			if (levelselection.lvl17) {
				cam17.SetActive (false);
				man17panel.SetActive (false);
				callman17.SetActive (false);
				pickman17.SetActive (true);
				parkingplot17.SetActive (true);
			}
			if (levelselection.lvl18) {
				cam18.SetActive (false);
				man18panel.SetActive (false);
				callman18.SetActive (false);
				pickman18.SetActive (true);
				parkingplot18.SetActive (true);
			}
			if (levelselection.lvl19) {
				cam19.SetActive (false);
				man19panel.SetActive (false);
				callman19.SetActive (false);
				pickman19.SetActive (true);
				parkingplot19.SetActive (true);
			}
			if (levelselection.lvl20) {
				cam20.SetActive (false);
				man20panel.SetActive (false);
				callman20.SetActive (false);
				pickman20.SetActive (true);
				parkingplot20.SetActive (true);
			}
			// Shared part of the swap: the call view, driver, skip button and city go off, while
			// drivercam, driverwalk and the garage come on. gamestartcall later turns the city
			// back on and drivercam off.
			cam1_1.SetActive (false);
			drivercam.SetActive (true);
			driver.SetActive (false);
			driverwalk.SetActive (true);
			skipbtn.SetActive (false);
			city.SetActive (false);
			garage.SetActive (true);
			ofcdoor.SetActive (false);
			driverpanel.SetActive (false);
			cameralinesepration.SetActive (false);
			// Lifts the fade started by drivertext2nextcall.
			blackpanel.SetActive (false);
		}
	}
	/// <summary>
	/// 3.2 s after gamestart, sets doorcloseactive and fades to black. gamestartcall then builds
	/// the driving state 1.3 s later under the black panel.
	/// </summary>
	IEnumerator caractivecall()
	{
		yield return new WaitForSeconds (3.2f);
		doorcloseactive = true;
		blackpanel.SetActive (true);
		StartCoroutine ("gamestartcall");
	}
	/// <summary>
	/// Same as caractivecall, but with a 0.5 s wait and without setting doorcloseactive.
	/// </summary>
	IEnumerator caractivecall2()
	{
		yield return new WaitForSeconds (0.5f);
		blackpanel.SetActive (true);
		StartCoroutine ("gamestartcall");
	}
	/// <summary>
	/// Puts the player in the car. It hides the door-opening and walk cameras, sets
	/// playercaractive, shows the seat object for the chosen vehicle, lifts the fade, and turns on
	/// the minimap, the driving camera and the city.
	/// </summary>
	IEnumerator gamestartcall()
	{
		yield return new WaitForSeconds (1.3f);
		driveropnendoor.SetActive (false);
		playercaractive = true;
		toppoint.SetActive (true);
		drivercam.SetActive (false);
		drivercamsit.SetActive (false);
		// The bauto flags are checked independently, so each true one shows its seat; if none is
		// true, no seat object is shown.
		if (mainscript.bauto1) {
			driversit1.SetActive (true);
		}
		if (mainscript.bauto2) {
			driversit2.SetActive (true);
		}
		if (mainscript.bauto3) {
			driversit3.SetActive (true);
		}
		blackpanel.SetActive (false);
		// Banner ad request through the AdsManager singleton; skipfunction makes the same call, so
		// both routes into driving request it.
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
		minimapcam.SetActive (true);
		rcccam.SetActive (true);
		city.SetActive (true);
	}
	/// <summary>
	/// Handler for the skip button. It sets skip first so any pending step in the call chain does
	/// nothing after its wait. It then performs the garage swap and the game-start setup at once,
	/// with no delays, and removes the black panel in case the fade before the garage had begun.
	/// </summary>
	public void skipfunction()
	{
		// Steps from manpanelcall onward see this after their current wait and stop. dialcall and
		// callpickcall never test it, but the skip button appears only as callpickcall finishes,
		// so by then only skip-testing steps can be pending.
		skip = true;
		// Same per-level garage swap as driverscenecall, applied at once.
		if (levelselection.lvl1) {
			cam1.SetActive (false);
			man1panel.SetActive (false);
			callman1.SetActive (false);
			pickman1.SetActive (true);
			parkingplot1.SetActive (true);
		}
		if (levelselection.lvl2) {
			cam2.SetActive (false);
			man2panel.SetActive (false);
			callman2.SetActive (false);
			pickman2.SetActive (true);
			parkingplot2.SetActive (true);
		}
		if (levelselection.lvl3) {
			cam3.SetActive (false);
			man3panel.SetActive (false);
			callman3.SetActive (false);
			pickman3.SetActive (true);
			parkingplot3.SetActive (true);
		}
		if (levelselection.lvl4) {
			cam4.SetActive (false);
			man4panel.SetActive (false);
			callman4.SetActive (false);
			pickman4.SetActive (true);
			parkingplot4.SetActive (true);
		}
		if (levelselection.lvl5) {
			cam5.SetActive (false);
			man5panel.SetActive (false);
			callman5.SetActive (false);
			pickman5.SetActive (true);
			parkingplot5.SetActive (true);
		}
		if (levelselection.lvl6) {
			cam6.SetActive (false);
			man6panel.SetActive (false);
			callman6.SetActive (false);
			pickman6.SetActive (true);
			parkingplot6.SetActive (true);
		}
		if (levelselection.lvl7) {
			cam7.SetActive (false);
			man7panel.SetActive (false);
			callman7.SetActive (false);
			pickman7.SetActive (true);
			parkingplot7.SetActive (true);
		}
		if (levelselection.lvl8) {
			cam8.SetActive (false);
			man8panel.SetActive (false);
			callman8.SetActive (false);
			pickman8.SetActive (true);
			parkingplot8.SetActive (true);
		}
		if (levelselection.lvl9) {
			cam9.SetActive (false);
			man9panel.SetActive (false);
			callman9.SetActive (false);
			pickman9.SetActive (true);
			parkingplot9.SetActive (true);
		}
		if (levelselection.lvl10) {
			cam10.SetActive (false);
			man10panel.SetActive (false);
			callman10.SetActive (false);
			pickman10.SetActive (true);
			parkingplot10.SetActive (true);
		}
		if (levelselection.lvl11) {
			cam11.SetActive (false);
			man11panel.SetActive (false);
			callman11.SetActive (false);
			pickman11.SetActive (true);
			parkingplot11.SetActive (true);
		}
		if (levelselection.lvl12) {
			cam12.SetActive (false);
			man12panel.SetActive (false);
			callman12.SetActive (false);
			pickman12.SetActive (true);
			parkingplot12.SetActive (true);
		}
		if (levelselection.lvl13) {
			cam13.SetActive (false);
			man13panel.SetActive (false);
			callman13.SetActive (false);
			pickman13.SetActive (true);
			parkingplot13.SetActive (true);
		}
		if (levelselection.lvl14) {
			cam14.SetActive (false);
			man14panel.SetActive (false);
			callman14.SetActive (false);
			pickman14.SetActive (true);
			parkingplot14.SetActive (true);
		}
		if (levelselection.lvl15) {
			cam15.SetActive (false);
			man15panel.SetActive (false);
			callman15.SetActive (false);
			pickman15.SetActive (true);
			parkingplot15.SetActive (true);
		}
		if (levelselection.lvl16) {
			cam16.SetActive (false);
			man16panel.SetActive (false);
			callman16.SetActive (false);
			pickman16.SetActive (true);
			parkingplot16.SetActive (true);
		}
		if (levelselection.lvl17) {
			cam17.SetActive (false);
			man17panel.SetActive (false);
			callman17.SetActive (false);
			pickman17.SetActive (true);
			parkingplot17.SetActive (true);
		}
		if (levelselection.lvl18) {
			cam18.SetActive (false);
			man18panel.SetActive (false);
			callman18.SetActive (false);
			pickman18.SetActive (true);
			parkingplot18.SetActive (true);
		}
		if (levelselection.lvl19) {
			cam19.SetActive (false);
			man19panel.SetActive (false);
			callman19.SetActive (false);
			pickman19.SetActive (true);
			parkingplot19.SetActive (true);
		}
		if (levelselection.lvl20) {
			cam20.SetActive (false);
			man20panel.SetActive (false);
			callman20.SetActive (false);
			pickman20.SetActive (true);
			parkingplot20.SetActive (true);
		}
		// The shared changes differ from driverscenecall: driverwalk and drivercam are not turned
		// on, and ofcdoor is turned on. From driveropnendoor onward, the lines repeat
		// gamestartcall's driving setup without its wait.
		cam1_1.SetActive (false);
		driver.SetActive (false);
		garage.SetActive (true);
		ofcdoor.SetActive (true);
		driverpanel.SetActive (false);
		cameralinesepration.SetActive (false);
		driveropnendoor.SetActive (false);
		blackpanel.SetActive (false);
		// doorcloseactive is not set here, matching the caractivecall2 route rather than
		// caractivecall.
		playercaractive = true;
		toppoint.SetActive (true);
		drivercam.SetActive (false);
		drivercamsit.SetActive (false);
		if (mainscript.bauto1) {
			driversit1.SetActive (true);
		}
		if (mainscript.bauto2) {
			driversit2.SetActive (true);
		}
		if (mainscript.bauto3) {
			driversit3.SetActive (true);
		}
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
		minimapcam.SetActive (true);
		rcccam.SetActive (true);
		city.SetActive (true);
		// Hides the skip button that triggered this handler, so it cannot be pressed a second
		// time.
		skipbtn.SetActive (false);
	}
}
