/*
 * Runs one driving scene: it resets shared selection state, turns on the level the player picked
 * and then takes the player through choosing a vehicle, choosing a destination and confirming.
 * Start clears the public static flags, shows the saved balance and enables the level, destination
 * and des objects for whichever levelselection flag is set. Update runs every frame and saves
 * completion for the active level. It also keeps only the chosen vehicle active, parents the
 * traffic object under that vehicle and reacts to one-shot flags raised by level1script and
 * AdsManager. The button handlers run in order. The vehicle carousel ends in servicefunctionOK,
 * which raises one vehicle flag and opens the location panel. A place handler then raises one
 * destination flag and confirmmsg, and confirmfuction turns that into cam2active. Vehicle unlocks
 * spend from timer.s and persist through PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class mainscript : MonoBehaviour
{
    /// <summary>
    /// Panels for the selection flow. selectloctaion is the prompt that confirmfuction shows when
    /// no place has been picked, and dropdownfunction hides it. pausepanel is toggled by pause and
    /// resume.
    /// </summary>
    public GameObject servicepanel, locationpanel, addresspanel, blackpanel, selectloctaion, canvaseffect, pausepanel;
    /// <summary>
    /// Carousel preview images. next, previous and servicefunctionOK work out the current vehicle
    /// by testing which image is activeInHierarchy, so the category handlers and the carousel keep
    /// exactly one image active.
    /// </summary>
    public GameObject carimg1, carimg2, carimg3, carimg4, carimg5;
    public GameObject taxiimg1, taxiimg2, taxiimg3;
    public GameObject autoimg1, autoimg2, autoimg3;
    /// <summary>
    /// Playable vehicle objects, matched one-to-one to the bcar, bauto and btaxi flags. Update
    /// enables the one whose flag is set and disables the other ten.
    /// </summary>
    public GameObject car1, car2, car3, car4, car5, taxi1, taxi2, taxi3, auto1, auto2, auto3;
    /// <summary>
    /// Static fields keep their values across scene loads for the life of the app, which is why
    /// Start clears these every time the scene opens. confirmmsg becomes true when a place is
    /// picked, and cam2active becomes true when confirmfuction accepts that pick.
    /// </summary>
    public static bool cam2active, confirmmsg;
    /// <summary>
    /// Vehicle choice flags. servicefunctionOK sets at most one of them per call, and within this
    /// class only Start clears them, so they stay set for the rest of the scene.
    /// </summary>
    public static bool bcar1, bcar2, bcar3, bcar4, bcar5;
    public static bool btaxi1, btaxi2, btaxi3;
    public static bool bauto1, bauto2, bauto3;
    public GameObject rcccam, rcccanvas;
    
    /// <summary>
    /// Level root objects. Start enables one per levelselection flag, and Update tests
    /// activeInHierarchy on each to decide which "lN" completion key to write.
    /// </summary>
    public GameObject level1, level2, level3, level4, level5, level6, level7, level8, level9, level10;
    public GameObject level11, level12, level13, level14, level15, level16, level17, level18, level19, level20;
    /// <summary>
    /// Place objects with a leading p or P. Each place handler shows its own object and hides the
    /// other twenty, so at most one is visible after any pick.
    /// </summary>
    public GameObject Poffice, pmarket, pclub, pAblock, pBblock, pfriendhouse, pParlor, phospital, photel, pPark, pParlimenthouse;
    /// <summary>
    /// Place objects with a leading A. In this class they are only ever enabled, by Start, one per
    /// selected level; for example lvl3 enables Amarket.
    /// </summary>
    public GameObject Aoffice, Amarket, Aclub, AAblock, ABblock, Afriendhouse, AParlor, Ahospital, Ahotel, APark, AParlimenthouse;
    public GameObject Pconstructionsite, ptomb, pbank, pcinema, pschool, pseaside, pburgershop, pchurch, pzoo, pmariagehall;
    public GameObject Aconstructionsite, Atomb, Abank, Acinema, Aschool, Aseaside, Aburgershop, Achurch, Azoo, Amariagehall;
    /// <summary>
    /// Destination flags read by other scripts. Each of the 21 place handlers sets its own flag
    /// true and the other 20 false, so after a pick exactly one is true. Start clears all of them.
    /// </summary>
    public static bool office, market, club, Ablock, Bblock, friendhouse, Parlor, hospital, hotel, Park, Parlimenthouse;
    /// <summary>
    /// driverwalktagupdate is raised by servicefunctionOK once a vehicle is confirmed and is
    /// cleared only by Start.
    /// </summary>
    public static bool constructionsite, tomb, bank, cinema, school, seaside, burgershop, church, zoo, mariagehall, driverwalktagupdate;
    
    /// <summary>
    /// Shows the PlayerPrefs "highscore" value with the "f0" format, which rounds to a whole
    /// number; 1234.6 displays as "1235". A missing key reads as 0 and shows "0".
    /// </summary>
    public Text highscoretext;

    /// <summary>
    /// Per-level des objects. Start enables the one whose index matches the selected level number,
    /// alongside that level's root.
    /// </summary>
    public GameObject des1, des2, des3, des4, des5, des6, des7, des8, des9, des10;
    public GameObject des11, des12, des13, des14, des15, des16, des17, des18, des19, des20;
    public GameObject levelcompletepanel;
    /// <summary>
    /// Object that Update reparents under the active vehicle while gameplay.traficspawnerbool is
    /// true, so it moves with that vehicle's transform.
    /// </summary>
    public GameObject trafic;
    /// <summary>
    /// Carousel controls. nxtbtn is hidden on the last image of a category, prebtn on the first,
    /// and selectbtn is hidden while the current vehicle is still locked.
    /// </summary>
    public GameObject selectride, selectbtn, nxtbtn, prebtn;
    /// <summary>
    /// Lock overlays paired with PlayerPrefs keys u1 to u8. cl1 to cl4 cover carimg2 to carimg5,
    /// cl5 and cl6 cover autoimg2 and autoimg3, and cl7 and cl8 cover taxiimg2 and taxiimg3. The
    /// first image of each category has no lock.
    /// </summary>
    public GameObject cl1, cl2, cl3, cl4, cl5, cl6, cl7, cl8;
    /// <summary>
    /// Category buttons. The pressed one has its Animator disabled, which stops its animation,
    /// while the other two keep animating.
    /// </summary>
    public GameObject carbtn, taxibtn, autobtn;
    public GameObject cashfailpanel, badnetpanel, adpanel;

    /// <summary>
    /// Scene entry. It resets the shared statics before reading levelselection and failcomplete, so
    /// nothing chosen in an earlier run of this scene carries over.
    /// </summary>
    void Start()
    {
        // Time.timeScale is global and survives scene loads, and pause lowers it to 0.01. Without
        // this reset, a scene reached through restart, home or yes from the pause panel would
        // start at one percent speed.
        Time.timeScale = 1;
        highscoretext.text = "" + PlayerPrefs.GetFloat("highscore").ToString("f0");
        // Seeds timer.s from the saved value so the unlock methods compare their costs against the
        // same number the text shows.
        timer.s = PlayerPrefs.GetFloat("highscore");
        cam2active = false;
        confirmmsg = false;
        driverwalktagupdate = false;
        // All eleven vehicle flags are cleared here. Update re-activates a vehicle every frame
        // from these flags, so a stale flag would force that vehicle active before the player has
        // chosen one.
        bcar1 = false; bcar2 = false; bcar3 = false; bcar4 = false; bcar5 = false;
        btaxi1 = false; bauto1 = false; btaxi2 = false; bauto2 = false; btaxi3 = false; bauto3 = false;
        office = false; market = false; club = false; Ablock = false; Bblock = false; friendhouse = false; Parlor = false;
        hospital = false; hotel = false; Park = false; Parlimenthouse = false; constructionsite = false; tomb = false;
        bank = false; cinema = false; school = false; seaside = false; burgershop = false;
        church = false; zoo = false; mariagehall = false;
        // Started by name as a string. After a 0.1 second wait it hides rcccanvas, even though the
        // completion branch below and level1script.playercaractive may already have touched it.
        StartCoroutine("rcccanvascall");

        // Each levelselection flag enables its level root, its A place object and its des object.
        // The checks are independent, so if two flags were true both levels would be enabled
        // together.
        if (levelselection.lvl1) { level1.SetActive(true); ABblock.SetActive(true); des1.SetActive(true); }
        if (levelselection.lvl2) { level2.SetActive(true); AAblock.SetActive(true); des2.SetActive(true); }
        if (levelselection.lvl3) { level3.SetActive(true); Amarket.SetActive(true); des3.SetActive(true); }
        if (levelselection.lvl4) { level4.SetActive(true); Aoffice.SetActive(true); des4.SetActive(true); }
        if (levelselection.lvl5) { level5.SetActive(true); APark.SetActive(true); des5.SetActive(true); }
        if (levelselection.lvl6) { level6.SetActive(true); Ahospital.SetActive(true); des6.SetActive(true); }
        if (levelselection.lvl7) { level7.SetActive(true); AParlimenthouse.SetActive(true); des7.SetActive(true); }
        if (levelselection.lvl8) { level8.SetActive(true); AParlor.SetActive(true); des8.SetActive(true); }
        if (levelselection.lvl9) { level9.SetActive(true); Afriendhouse.SetActive(true); des9.SetActive(true); }
        if (levelselection.lvl10) { level10.SetActive(true); Aclub.SetActive(true); des10.SetActive(true); }
        if (levelselection.lvl11) { level11.SetActive(true); Aconstructionsite.SetActive(true); des11.SetActive(true); }
        if (levelselection.lvl12) { level12.SetActive(true); Atomb.SetActive(true); des12.SetActive(true); }
        if (levelselection.lvl13) { level13.SetActive(true); Abank.SetActive(true); des13.SetActive(true); }
        if (levelselection.lvl14) { level14.SetActive(true); Acinema.SetActive(true); des14.SetActive(true); }
        if (levelselection.lvl15) { level15.SetActive(true); Aschool.SetActive(true); des15.SetActive(true); }
        if (levelselection.lvl16) { level16.SetActive(true); Aseaside.SetActive(true); des16.SetActive(true); }
        if (levelselection.lvl17) { level17.SetActive(true); Aburgershop.SetActive(true); des17.SetActive(true); }
        if (levelselection.lvl18) { level18.SetActive(true); Achurch.SetActive(true); des18.SetActive(true); }
        if (levelselection.lvl19) { level19.SetActive(true); Azoo.SetActive(true); des19.SetActive(true); }
        if (levelselection.lvl20) { level20.SetActive(true); Amariagehall.SetActive(true); des20.SetActive(true); }
        // Shown when the scene loads after a finished level. The camera object is enabled and the
        // canvas hidden for the completion panel, then the static flag is cleared so the next load
        // does not show the panel again.
        if (failcomplete.levelscomplete)
        {
            levelcompletepanel.SetActive(true);
            rcccam.SetActive(true);
            rcccanvas.SetActive(false);
            failcomplete.levelscomplete = false;
        }
    }
    /// <summary>
    /// Runs every frame. The order is: save completion, reparent the traffic object, enforce the
    /// single active vehicle, then consume the flags raised by other scripts.
    /// </summary>
    void Update()
    {
        // While a level root is active and gameplay.complete is true, this writes "lN" = 1 on
        // every frame. Repeated writes store the same value. The key number matches the level
        // number, for example level7 writes "l7".
        if (level1.activeInHierarchy)
        {
            if (gameplay.complete) { PlayerPrefs.SetInt("l1", 1); }
        }
        if (level2.activeInHierarchy)
        {
            if (gameplay.complete) { PlayerPrefs.SetInt("l2", 1); }
        }
        if (level3.activeInHierarchy)
        {
            if (gameplay.complete) { PlayerPrefs.SetInt("l3", 1); }
        }
        if (level4.activeInHierarchy)
        {
            if (gameplay.complete) { PlayerPrefs.SetInt("l4", 1); }
        }
        if (level5.activeInHierarchy)
        {
            if (gameplay.complete) { PlayerPrefs.SetInt("l5", 1); }
        }
        if (level6.activeInHierarchy)
        {
            if (gameplay.complete) { PlayerPrefs.SetInt("l6", 1); }
        }
        if (level7.activeInHierarchy)
        {
            if (gameplay.complete) { PlayerPrefs.SetInt("l7", 1); }
        }
        if (level8.activeInHierarchy)
        {
            if (gameplay.complete) { PlayerPrefs.SetInt("l8", 1); }
        }
        if (level9.activeInHierarchy)
        {
            if (gameplay.complete) { PlayerPrefs.SetInt("l9", 1); }
        }
        if (level10.activeInHierarchy)
        {
            if (gameplay.complete) { PlayerPrefs.SetInt("l10", 1); }
        }
        if (level11.activeInHierarchy)
        {
            if (gameplay.complete) { PlayerPrefs.SetInt("l11", 1); }
        }
        if (level12.activeInHierarchy)
        {
            if (gameplay.complete) { PlayerPrefs.SetInt("l12", 1); }
        }
        if (level13.activeInHierarchy)
        {
            if (gameplay.complete) { PlayerPrefs.SetInt("l13", 1); }
        }
        if (level14.activeInHierarchy)
        {
            if (gameplay.complete) { PlayerPrefs.SetInt("l14", 1); }
        }
        if (level15.activeInHierarchy)
        {
            if (gameplay.complete) { PlayerPrefs.SetInt("l15", 1); }
        }
        if (level16.activeInHierarchy)
        {
            if (gameplay.complete) { PlayerPrefs.SetInt("l16", 1); }
        }
        if (level17.activeInHierarchy)
        {
            if (gameplay.complete) { PlayerPrefs.SetInt("l17", 1); }
        }
        if (level18.activeInHierarchy)
        {
            if (gameplay.complete) { PlayerPrefs.SetInt("l18", 1); }
        }
        if (level19.activeInHierarchy)
        {
            if (gameplay.complete) { PlayerPrefs.SetInt("l19", 1); }
        }
        if (level20.activeInHierarchy)
        {
            if (gameplay.complete) { PlayerPrefs.SetInt("l20", 1); }
        }

        // The vehicle checks run in a fixed order: car1 to car5, then auto1 to auto3, then taxi1
        // to taxi3. If more than one flag were true, the last match sets the parent, so btaxi3
        // would win over bcar1.
        if (gameplay.traficspawnerbool)
        {
            if (bcar1)
            {
                trafic.transform.parent = car1.transform;
            }
            if (bcar2)
            {
                trafic.transform.parent = car2.transform;
            }
            if (bcar3)
            {
                trafic.transform.parent = car3.transform;
            }
            if (bcar4)
            {
                trafic.transform.parent = car4.transform;
            }
            if (bcar5)
            {
                trafic.transform.parent = car5.transform;
            }
            if (bauto1)
            {
                trafic.transform.parent = auto1.transform;
            }
            if (bauto2)
            {
                trafic.transform.parent = auto2.transform;
            }
            if (bauto3)
            {
                trafic.transform.parent = auto3.transform;
            }
            if (btaxi1)
            {
                trafic.transform.parent = taxi1.transform;
            }
            if (btaxi2)
            {
                trafic.transform.parent = taxi2.transform;
            }
            if (btaxi3)
            {
                trafic.transform.parent = taxi3.transform;
            }
        }
        /*********************servicepanel*********************/
        if (bcar1)
        {
            // Each branch enables its own vehicle and disables the other ten. Because this runs
            // every frame, anything else that deactivates the chosen vehicle is undone on the next
            // frame. If several flags were set, the branch that runs last decides which vehicle
            // stays active.
            car1.SetActive(true); car2.SetActive(false); car3.SetActive(false); car4.SetActive(false); car5.SetActive(false);
            auto1.SetActive(false); auto2.SetActive(false); auto3.SetActive(false); taxi1.SetActive(false); taxi2.SetActive(false); taxi3.SetActive(false);
        }
        if (bcar2)
        {
            car2.SetActive(true); car1.SetActive(false); car3.SetActive(false); car4.SetActive(false); car5.SetActive(false);
            auto1.SetActive(false); auto2.SetActive(false); auto3.SetActive(false); taxi1.SetActive(false); taxi2.SetActive(false); taxi3.SetActive(false);
        }
        if (bcar3)
        {
            car3.SetActive(true); car1.SetActive(false); car2.SetActive(false); car4.SetActive(false); car5.SetActive(false);
            auto1.SetActive(false); auto2.SetActive(false); auto3.SetActive(false); taxi1.SetActive(false); taxi2.SetActive(false); taxi3.SetActive(false);
        }
        if (bcar4)
        {
            car4.SetActive(true); car1.SetActive(false); car2.SetActive(false); car3.SetActive(false); car5.SetActive(false);
            auto1.SetActive(false); auto2.SetActive(false); auto3.SetActive(false); taxi1.SetActive(false); taxi2.SetActive(false); taxi3.SetActive(false);
        }
        if (bcar5)
        {
            car5.SetActive(true); car1.SetActive(false); car2.SetActive(false); car3.SetActive(false); car4.SetActive(false);
            auto1.SetActive(false); auto2.SetActive(false); auto3.SetActive(false); taxi1.SetActive(false); taxi2.SetActive(false); taxi3.SetActive(false);
        }
        // The auto branches activate auto1 to auto3 in the same way. Note that the preview order
        // and the reparent order differ from the declaration order, but each flag still maps to
        // the object with the same name.
        if (bauto1)
        {
            auto1.SetActive(true); car1.SetActive(false); car2.SetActive(false); car3.SetActive(false); car4.SetActive(false); car5.SetActive(false);
            auto2.SetActive(false); auto3.SetActive(false); taxi1.SetActive(false); taxi2.SetActive(false); taxi3.SetActive(false);
        }
        if (bauto2)
        {
            auto2.SetActive(true); car1.SetActive(false); car2.SetActive(false); car3.SetActive(false); car4.SetActive(false); car5.SetActive(false);
            auto1.SetActive(false); auto3.SetActive(false); taxi1.SetActive(false); taxi2.SetActive(false); taxi3.SetActive(false);
        }
        if (bauto3)
        {
            auto3.SetActive(true); car1.SetActive(false); car2.SetActive(false); car3.SetActive(false); car4.SetActive(false); car5.SetActive(false);
            auto1.SetActive(false); auto2.SetActive(false); taxi1.SetActive(false); taxi2.SetActive(false); taxi3.SetActive(false);
        }
        if (btaxi1)
        {
            taxi1.SetActive(true); car1.SetActive(false); car2.SetActive(false); car3.SetActive(false); car4.SetActive(false); car5.SetActive(false);
            auto1.SetActive(false); auto2.SetActive(false); auto3.SetActive(false); taxi2.SetActive(false); taxi3.SetActive(false);
        }
        if (btaxi2)
        {
            taxi2.SetActive(true); car1.SetActive(false); car2.SetActive(false); car3.SetActive(false); car4.SetActive(false); car5.SetActive(false);
            auto1.SetActive(false); auto2.SetActive(false); auto3.SetActive(false); taxi1.SetActive(false); taxi3.SetActive(false);
        }
        if (btaxi3)
        {
            taxi3.SetActive(true); car1.SetActive(false); car2.SetActive(false); car3.SetActive(false); car4.SetActive(false); car5.SetActive(false);
            auto1.SetActive(false); auto2.SetActive(false); auto3.SetActive(false); taxi1.SetActive(false); taxi2.SetActive(false);
        }
        // One-shot request from level1script. The service panel is opened once and the flag is
        // cleared, so the panel is not forced open again on later frames if the player closes it.
        if (level1script.panelactive)
        {
            servicepanel.SetActive(true);
            level1script.panelactive = false;
        }
        // This flag is not cleared here. While it stays true, the camera and canvas are enabled
        // and canvaseffect is hidden on every frame.
        if (level1script.playercaractive)
        {
            rcccam.SetActive(true);
            rcccanvas.SetActive(true);
            canvaseffect.SetActive(false);
        }
        // Raised by AdsManager. The text is re-read from PlayerPrefs rather than from timer.s, and
        // then the flag is cleared so the read happens once per raise.
        if (AdsManager.cashincrement)
        {
            highscoretext.text = "" + PlayerPrefs.GetFloat("highscore").ToString("f0");
            AdsManager.cashincrement = false;
        }
    }

    //selection panel components-----------------------------

    public void next()
    {
        // Moves the carousel forward one image within the current category. The else-if chain
        // stops at the first active image. On carimg5, autoimg3 or taxiimg3 no branch matches, so
        // the button does nothing; it is hidden on those images anyway. For example, from carimg1
        // it shows carimg2, then reads "u1": 1 hides cl1 and shows selectbtn, while any other
        // value shows cl1 and hides selectbtn.
        if (carimg1.activeInHierarchy)
        {
            carimg1.SetActive(false); carimg2.SetActive(true);
            if (PlayerPrefs.GetInt("u1") == 1) { cl1.SetActive(false); selectbtn.SetActive(true); }
            else { cl1.SetActive(true); selectbtn.SetActive(false); }
            prebtn.SetActive(true);
        }
        else if (carimg2.activeInHierarchy)
        {
            carimg2.SetActive(false); carimg3.SetActive(true);
            if (PlayerPrefs.GetInt("u2") == 1) { cl2.SetActive(false); selectbtn.SetActive(true); }
            else { cl2.SetActive(true); selectbtn.SetActive(false); }
        }
        else if (carimg3.activeInHierarchy)
        {
            carimg3.SetActive(false); carimg4.SetActive(true);
            if (PlayerPrefs.GetInt("u3") == 1) { cl3.SetActive(false); selectbtn.SetActive(true); }
            else { cl3.SetActive(true); selectbtn.SetActive(false); }
        }
        else if (carimg4.activeInHierarchy)
        {
            carimg4.SetActive(false); carimg5.SetActive(true);
            if (PlayerPrefs.GetInt("u4") == 1) { cl4.SetActive(false); selectbtn.SetActive(true); }
            else { cl4.SetActive(true); selectbtn.SetActive(false); }
            // carimg5 is the last car, so the next button is hidden here. previous shows it again.
            nxtbtn.SetActive(false);
        }
        else if (autoimg1.activeInHierarchy)
        {
            autoimg2.SetActive(true); autoimg1.SetActive(false);
            if (PlayerPrefs.GetInt("u5") == 1) { cl5.SetActive(false); selectbtn.SetActive(true); }
            else { cl5.SetActive(true); selectbtn.SetActive(false); }
            prebtn.SetActive(true);
        }
        else if (autoimg2.activeInHierarchy)
        {
            autoimg3.SetActive(true); autoimg2.SetActive(false);
            if (PlayerPrefs.GetInt("u6") == 1) { cl6.SetActive(false); selectbtn.SetActive(true); }
            else { cl6.SetActive(true); selectbtn.SetActive(false); }
            // autoimg3 is the last auto, so the next button is hidden here.
            nxtbtn.SetActive(false);
        }
        else if (taxiimg1.activeInHierarchy)
        {
            taxiimg2.SetActive(true); taxiimg1.SetActive(false);
            if (PlayerPrefs.GetInt("u7") == 1) { cl7.SetActive(false); selectbtn.SetActive(true); }
            else { cl7.SetActive(true); selectbtn.SetActive(false); }
            prebtn.SetActive(true);
        }
        else if (taxiimg2.activeInHierarchy)
        {
            taxiimg3.SetActive(true); taxiimg2.SetActive(false);
            if (PlayerPrefs.GetInt("u8") == 1) { cl8.SetActive(false); selectbtn.SetActive(true); }
            else { cl8.SetActive(true); selectbtn.SetActive(false); }
            // taxiimg3 is the last taxi, so the next button is hidden here.
            nxtbtn.SetActive(false);
        }
    }

    /// <summary>
    /// Moves the carousel back one image, mirroring next. When the image being shown is a locked
    /// one, it re-reads that image's u key to set its overlay and the select button. For example,
    /// from carimg5 it shows carimg4 and checks "u3".
    /// </summary>
    public void previous()
    {
        if (carimg5.activeInHierarchy)
        {
            carimg5.SetActive(false); carimg4.SetActive(true);
            if (PlayerPrefs.GetInt("u3") == 1) { cl3.SetActive(false); selectbtn.SetActive(true); }
            else { cl3.SetActive(true); selectbtn.SetActive(false); }
            prebtn.SetActive(true); nxtbtn.SetActive(true);
        }
        else if (carimg4.activeInHierarchy)
        {
            carimg4.SetActive(false); carimg3.SetActive(true);
            if (PlayerPrefs.GetInt("u2") == 1) { cl2.SetActive(false); selectbtn.SetActive(true); }
            else { cl2.SetActive(true); selectbtn.SetActive(false); }
        }
        else if (carimg3.activeInHierarchy)
        {
            carimg3.SetActive(false); carimg2.SetActive(true);
            if (PlayerPrefs.GetInt("u1") == 1) { cl1.SetActive(false); selectbtn.SetActive(true); }
            else { cl1.SetActive(true); selectbtn.SetActive(false); }
        }
        else if (carimg2.activeInHierarchy)
        {
            carimg2.SetActive(false); carimg1.SetActive(true);
            // carimg1 has no lock and no pref key, so selectbtn is shown unconditionally and
            // prebtn is hidden because this is the first car.
            nxtbtn.SetActive(true); prebtn.SetActive(false); selectbtn.SetActive(true);
        }
        else if (autoimg3.activeInHierarchy)
        {
            autoimg2.SetActive(true); autoimg3.SetActive(false);
            if (PlayerPrefs.GetInt("u5") == 1) { cl5.SetActive(false); selectbtn.SetActive(true); }
            else { cl5.SetActive(true); selectbtn.SetActive(false); }
            prebtn.SetActive(true); nxtbtn.SetActive(true);
        }
        else if (autoimg2.activeInHierarchy)
        {
            autoimg1.SetActive(true); autoimg2.SetActive(false);
            // autoimg1 has no lock, so selectbtn is shown unconditionally and prebtn is hidden as
            // the first auto.
            nxtbtn.SetActive(true); prebtn.SetActive(false); selectbtn.SetActive(true);
        }
        else if (taxiimg3.activeInHierarchy)
        {
            taxiimg2.SetActive(true); taxiimg3.SetActive(false);
            if (PlayerPrefs.GetInt("u7") == 1) { cl7.SetActive(false); selectbtn.SetActive(true); }
            else { cl7.SetActive(true); selectbtn.SetActive(false); }
            prebtn.SetActive(true); nxtbtn.SetActive(true);
        }
        else if (taxiimg2.activeInHierarchy)
        {
            taxiimg1.SetActive(true); taxiimg2.SetActive(false);
            // taxiimg1 has no lock, so selectbtn is shown unconditionally and prebtn is hidden as
            // the first taxi.
            prebtn.SetActive(false); nxtbtn.SetActive(true); selectbtn.SetActive(true);
        }
    }

    /// <summary>
    /// Opens the car category. It resets the carousel to carimg1 with prev hidden and next and
    /// select shown, and hides every taxi and auto image. This keeps exactly one preview active,
    /// which next and servicefunctionOK depend on.
    /// </summary>
    public void carfunction()
    {
        carbtn.gameObject.GetComponent<Animator>().enabled = false;
        taxibtn.gameObject.GetComponent<Animator>().enabled = true; autobtn.gameObject.GetComponent<Animator>().enabled = true;
        selectride.SetActive(false); nxtbtn.SetActive(true); prebtn.SetActive(false); selectbtn.SetActive(true);
        carimg1.SetActive(true); carimg2.SetActive(false); carimg3.SetActive(false); carimg4.SetActive(false); carimg5.SetActive(false); 
        taxiimg1.SetActive(false); taxiimg2.SetActive(false); taxiimg3.SetActive(false);
        autoimg1.SetActive(false); autoimg2.SetActive(false); autoimg3.SetActive(false);
    }

    /// <summary>
    /// Opens the taxi category at taxiimg1 with the same control reset, hiding all car and auto
    /// images so only one preview is active.
    /// </summary>
    public void taxifunction()
    {
        carbtn.gameObject.GetComponent<Animator>().enabled = true; autobtn.gameObject.GetComponent<Animator>().enabled = true;
        taxibtn.gameObject.GetComponent<Animator>().enabled = false;
        selectride.SetActive(false); nxtbtn.SetActive(true); prebtn.SetActive(false); selectbtn.SetActive(true);
        taxiimg1.SetActive(true); carimg1.SetActive(false); carimg2.SetActive(false); carimg3.SetActive(false); carimg4.SetActive(false); carimg5.SetActive(false);
        taxiimg2.SetActive(false); taxiimg3.SetActive(false);
        autoimg1.SetActive(false); autoimg2.SetActive(false); autoimg3.SetActive(false);
    }

    /// <summary>
    /// Opens the auto category at autoimg1 with the same control reset, hiding all car and taxi
    /// images.
    /// </summary>
    public void autofunction()
    {
        carbtn.gameObject.GetComponent<Animator>().enabled = true; 
        taxibtn.gameObject.GetComponent<Animator>().enabled = true;
        autobtn.gameObject.GetComponent<Animator>().enabled = false;
        selectride.SetActive(false); nxtbtn.SetActive(true); prebtn.SetActive(false); selectbtn.SetActive(true);
        autoimg1.SetActive(true); carimg1.SetActive(false); carimg2.SetActive(false); carimg3.SetActive(false); carimg4.SetActive(false); carimg5.SetActive(false); 
        taxiimg1.SetActive(false); taxiimg2.SetActive(false); taxiimg3.SetActive(false);
        autoimg2.SetActive(false); autoimg3.SetActive(false);
    }

    /// <summary>
    /// Confirms the vehicle. The first active preview in the chain decides which single flag is
    /// set; for example, autoimg2 active sets bauto2. Update then activates that vehicle on the
    /// next frame. If no preview is active, no flag is set, but the panel still moves on to
    /// location choice.
    /// </summary>
    public void servicefunctionOK()
    {
        if (carimg1.activeInHierarchy)
        {
            bcar1 = true;
        }
        else if (carimg2.activeInHierarchy)
        {
            bcar2 = true;
        }
        else if (carimg3.activeInHierarchy)
        {
            bcar3 = true;
        }
        else if (carimg4.activeInHierarchy)
        {
            bcar4 = true;
        }
        else if (carimg5.activeInHierarchy)
        {
            bcar5 = true;
        }
        else if (autoimg1.activeInHierarchy)
        {
            bauto1 = true;
        }
        else if (autoimg2.activeInHierarchy)
        {
            bauto2 = true;
        }
        else if (autoimg3.activeInHierarchy)
        {
            bauto3 = true;
        }
        else if (taxiimg1.activeInHierarchy)
        {
            btaxi1 = true;
        }
        else if (taxiimg2.activeInHierarchy)
        {
            btaxi2 = true;
        }
        else if (taxiimg3.activeInHierarchy)
        {
            btaxi3 = true;
        }
        servicepanel.SetActive(false);
        locationpanel.SetActive(true);
        // Raised after the panels switch and kept true for the rest of the scene, since only Start
        // clears it.
        driverwalktagupdate = true;
    }

    //location panel components
    public void dropdownfunction()
    {
        // confirmmsg is set by the place handlers, when a place is picked, not when the list opens.
        addresspanel.SetActive(true);
        // Hides the "select a location" prompt while the address list is open, so both are not
        // shown at once after a confirm was pressed with nothing picked.
        selectloctaion.SetActive(false);
    }

    /// <summary>
    /// Destination handler. It sets office and clears the other 20 destination flags, closes the
    /// address list, raises confirmmsg so confirmfuction will accept, and shows only Poffice among
    /// the 21 p/P place objects. The handlers below follow the same pattern for their own place.
    /// </summary>
    public void officefunction()
    {
        office = true; market = false; club = false; Ablock = false; Bblock = false; friendhouse = false; Parlor = false;
        hospital = false; hotel = false; Park = false; Parlimenthouse = false; constructionsite = false; tomb = false;
        bank = false; cinema = false; school = false; seaside = false; burgershop = false;
        church = false; zoo = false; mariagehall = false;
        addresspanel.SetActive(false); confirmmsg = true;
        pParlimenthouse.SetActive(false); pfriendhouse.SetActive(false); pclub.SetActive(false); phospital.SetActive(false); pPark.SetActive(false);
        Poffice.SetActive(true); pmarket.SetActive(false); pAblock.SetActive(false); pParlor.SetActive(false); pBblock.SetActive(false); photel.SetActive(false);
        Pconstructionsite.SetActive(false); ptomb.SetActive(false); pbank.SetActive(false); pcinema.SetActive(false); pschool.SetActive(false);
        pseaside.SetActive(false); pburgershop.SetActive(false); pchurch.SetActive(false); pzoo.SetActive(false); pmariagehall.SetActive(false);
    }

    /// <summary>
    /// Same pattern for market. Only pmarket stays visible and only market stays true.
    /// </summary>
    public void marketfunction()
    {
        market = true; office = false; club = false; Ablock = false; Bblock = false; friendhouse = false; Parlor = false;
        hospital = false; hotel = false; Park = false; Parlimenthouse = false; constructionsite = false; tomb = false;
        bank = false; cinema = false; school = false; seaside = false; burgershop = false;
        church = false; zoo = false; mariagehall = false;
        addresspanel.SetActive(false); confirmmsg = true;
        pParlimenthouse.SetActive(false); pfriendhouse.SetActive(false); pclub.SetActive(false); phospital.SetActive(false); pPark.SetActive(false);
        Poffice.SetActive(false); pmarket.SetActive(true); pAblock.SetActive(false); pParlor.SetActive(false); pBblock.SetActive(false); photel.SetActive(false);
        Pconstructionsite.SetActive(false); ptomb.SetActive(false); pbank.SetActive(false); pcinema.SetActive(false); pschool.SetActive(false);
        pseaside.SetActive(false); pburgershop.SetActive(false); pchurch.SetActive(false); pzoo.SetActive(false); pmariagehall.SetActive(false);
    }

    /// <summary>
    /// Same pattern for club. Only pclub stays visible and only club stays true.
    /// </summary>
    public void clubfunction()
    {
        club = true; office = false; market = false; Ablock = false; Bblock = false; friendhouse = false; Parlor = false;
        hospital = false; hotel = false; Park = false; Parlimenthouse = false; constructionsite = false; tomb = false;
        bank = false; cinema = false; school = false; seaside = false; burgershop = false;
        church = false; zoo = false; mariagehall = false;
        addresspanel.SetActive(false); confirmmsg = true;
        pParlimenthouse.SetActive(false); pfriendhouse.SetActive(false); pclub.SetActive(true); phospital.SetActive(false); pPark.SetActive(false);
        Poffice.SetActive(false); pmarket.SetActive(false); pAblock.SetActive(false); pParlor.SetActive(false); pBblock.SetActive(false); photel.SetActive(false);
        Pconstructionsite.SetActive(false); ptomb.SetActive(false); pbank.SetActive(false); pcinema.SetActive(false); pschool.SetActive(false);
        pseaside.SetActive(false); pburgershop.SetActive(false); pchurch.SetActive(false); pzoo.SetActive(false); pmariagehall.SetActive(false);
    }

    /// <summary>
    /// Same pattern for Ablock. Only pAblock stays visible.
    /// </summary>
    public void Ablockfunction()
    {
        Ablock = true; office = false; market = false; club = false; Bblock = false; friendhouse = false; Parlor = false;
        hospital = false; hotel = false; Park = false; Parlimenthouse = false; constructionsite = false; tomb = false;
        bank = false; cinema = false; school = false; seaside = false; burgershop = false;
        church = false; zoo = false; mariagehall = false;
        addresspanel.SetActive(false); confirmmsg = true;
        pParlimenthouse.SetActive(false); pfriendhouse.SetActive(false); pclub.SetActive(false); phospital.SetActive(false); pPark.SetActive(false);
        Poffice.SetActive(false); pmarket.SetActive(false); pAblock.SetActive(true); pParlor.SetActive(false); pBblock.SetActive(false); photel.SetActive(false);
        Pconstructionsite.SetActive(false); ptomb.SetActive(false); pbank.SetActive(false); pcinema.SetActive(false); pschool.SetActive(false);
        pseaside.SetActive(false); pburgershop.SetActive(false); pchurch.SetActive(false); pzoo.SetActive(false); pmariagehall.SetActive(false);
    }

    /// <summary>
    /// Same pattern for Bblock. Only pBblock stays visible.
    /// </summary>
    public void Bblockfunction()
    {
        Bblock = true; office = false; market = false; club = false; Ablock = false; friendhouse = false; Parlor = false;
        hospital = false; hotel = false; Park = false; Parlimenthouse = false; constructionsite = false; tomb = false;
        bank = false; cinema = false; school = false; seaside = false; burgershop = false;
        church = false; zoo = false; mariagehall = false;
        addresspanel.SetActive(false); confirmmsg = true;
        pParlimenthouse.SetActive(false); pfriendhouse.SetActive(false); pclub.SetActive(false); phospital.SetActive(false); pPark.SetActive(false);
        Poffice.SetActive(false); pmarket.SetActive(false); pAblock.SetActive(false); pParlor.SetActive(false); pBblock.SetActive(true); photel.SetActive(false);
        Pconstructionsite.SetActive(false); ptomb.SetActive(false); pbank.SetActive(false); pcinema.SetActive(false); pschool.SetActive(false);
        pseaside.SetActive(false); pburgershop.SetActive(false); pchurch.SetActive(false); pzoo.SetActive(false); pmariagehall.SetActive(false);
    }

    /// <summary>
    /// Same pattern for hotel. Only photel stays visible.
    /// </summary>
    public void hotelfunction()
    {
        hotel = true; office = false; market = false; club = false; Ablock = false; Bblock = false; friendhouse = false; Parlor = false;
        hospital = false; Park = false; Parlimenthouse = false; constructionsite = false; tomb = false;
        bank = false; cinema = false; school = false; seaside = false; burgershop = false;
        church = false; zoo = false; mariagehall = false;
        addresspanel.SetActive(false); confirmmsg = true;
        pParlimenthouse.SetActive(false); pfriendhouse.SetActive(false); pclub.SetActive(false); phospital.SetActive(false); pPark.SetActive(false);
        Poffice.SetActive(false); pmarket.SetActive(false); pAblock.SetActive(false); pParlor.SetActive(false); pBblock.SetActive(false); photel.SetActive(true);
        Pconstructionsite.SetActive(false); ptomb.SetActive(false); pbank.SetActive(false); pcinema.SetActive(false); pschool.SetActive(false);
        pseaside.SetActive(false); pburgershop.SetActive(false); pchurch.SetActive(false); pzoo.SetActive(false); pmariagehall.SetActive(false);
    }

    /// <summary>
    /// Same pattern for hospital. Only phospital stays visible.
    /// </summary>
    public void hospitalfunction()
    {
        hospital = true; office = false; market = false; club = false; Ablock = false; Bblock = false; friendhouse = false; Parlor = false;
        hotel = false; Park = false; Parlimenthouse = false; constructionsite = false; tomb = false;
        bank = false; cinema = false; school = false; seaside = false; burgershop = false;
        church = false; zoo = false; mariagehall = false;
        addresspanel.SetActive(false); confirmmsg = true;
        pParlimenthouse.SetActive(false); pfriendhouse.SetActive(false); pclub.SetActive(false); phospital.SetActive(true); pPark.SetActive(false);
        Poffice.SetActive(false); pmarket.SetActive(false); pAblock.SetActive(false); pParlor.SetActive(false); pBblock.SetActive(false); photel.SetActive(false);
        Pconstructionsite.SetActive(false); ptomb.SetActive(false); pbank.SetActive(false); pcinema.SetActive(false); pschool.SetActive(false);
        pseaside.SetActive(false); pburgershop.SetActive(false); pchurch.SetActive(false); pzoo.SetActive(false); pmariagehall.SetActive(false);
    }

    /// <summary>
    /// Same pattern for Parlimenthouse. Only pParlimenthouse stays visible.
    /// </summary>
    public void parlimenthousefunction()
    {
        Parlimenthouse = true; office = false; market = false; club = false; Ablock = false; Bblock = false; friendhouse = false; Parlor = false;
        hospital = false; hotel = false; Park = false; constructionsite = false; tomb = false;
        bank = false; cinema = false; school = false; seaside = false; burgershop = false;
        church = false; zoo = false; mariagehall = false;
        addresspanel.SetActive(false); confirmmsg = true;
        pParlimenthouse.SetActive(true); pfriendhouse.SetActive(false); pclub.SetActive(false); phospital.SetActive(false); pPark.SetActive(false);
        Poffice.SetActive(false); pmarket.SetActive(false); pAblock.SetActive(false); pParlor.SetActive(false); pBblock.SetActive(false); photel.SetActive(false);
        Pconstructionsite.SetActive(false); ptomb.SetActive(false); pbank.SetActive(false); pcinema.SetActive(false); pschool.SetActive(false);
        pseaside.SetActive(false); pburgershop.SetActive(false); pchurch.SetActive(false); pzoo.SetActive(false); pmariagehall.SetActive(false);
    }

    /// <summary>
    /// Same pattern for Park. Only pPark stays visible.
    /// </summary>
    public void parkfunction()
    {
        Park = true; office = false; market = false; club = false; Ablock = false; Bblock = false; friendhouse = false; Parlor = false;
        hospital = false; hotel = false; Parlimenthouse = false; constructionsite = false; tomb = false;
        bank = false; cinema = false; school = false; seaside = false; burgershop = false;
        church = false; zoo = false; mariagehall = false;
        addresspanel.SetActive(false); confirmmsg = true;
        pParlimenthouse.SetActive(false); pfriendhouse.SetActive(false); pclub.SetActive(false); phospital.SetActive(false); pPark.SetActive(true);
        Poffice.SetActive(false); pmarket.SetActive(false); pAblock.SetActive(false); pParlor.SetActive(false); pBblock.SetActive(false); photel.SetActive(false);
        Pconstructionsite.SetActive(false); ptomb.SetActive(false); pbank.SetActive(false); pcinema.SetActive(false); pschool.SetActive(false);
        pseaside.SetActive(false); pburgershop.SetActive(false); pchurch.SetActive(false); pzoo.SetActive(false); pmariagehall.SetActive(false);
    }

    /// <summary>
    /// Same pattern for Parlor. Only pParlor stays visible.
    /// </summary>
    public void parlorfunction()
    {
        Parlor = true; office = false; market = false; club = false; Ablock = false; Bblock = false; friendhouse = false;
        hospital = false; hotel = false; Park = false; Parlimenthouse = false; constructionsite = false; tomb = false;
        bank = false; cinema = false; school = false; seaside = false; burgershop = false;
        church = false; zoo = false; mariagehall = false;
        addresspanel.SetActive(false); confirmmsg = true;
        pParlimenthouse.SetActive(false); pfriendhouse.SetActive(false); pclub.SetActive(false); phospital.SetActive(false); pPark.SetActive(false);
        Poffice.SetActive(false); pmarket.SetActive(false); pAblock.SetActive(false); pParlor.SetActive(true); pBblock.SetActive(false); photel.SetActive(false);
        Pconstructionsite.SetActive(false); ptomb.SetActive(false); pbank.SetActive(false); pcinema.SetActive(false); pschool.SetActive(false);
        pseaside.SetActive(false); pburgershop.SetActive(false); pchurch.SetActive(false); pzoo.SetActive(false); pmariagehall.SetActive(false);
    }

    /// <summary>
    /// Same pattern for friendhouse. Only pfriendhouse stays visible.
    /// </summary>
    public void friendhousefunction()
    {
        friendhouse = true; office = false; market = false; club = false; Ablock = false; Bblock = false; Parlor = false;
        hospital = false; hotel = false; Park = false; Parlimenthouse = false; constructionsite = false; tomb = false;
        bank = false; cinema = false; school = false; seaside = false; burgershop = false;
        church = false; zoo = false; mariagehall = false;
        addresspanel.SetActive(false); confirmmsg = true;
        pParlimenthouse.SetActive(false); pfriendhouse.SetActive(true); pclub.SetActive(false); phospital.SetActive(false); pPark.SetActive(false);
        Poffice.SetActive(false); pmarket.SetActive(false); pAblock.SetActive(false); pParlor.SetActive(false); pBblock.SetActive(false); photel.SetActive(false);
        Pconstructionsite.SetActive(false); ptomb.SetActive(false); pbank.SetActive(false); pcinema.SetActive(false); pschool.SetActive(false);
        pseaside.SetActive(false); pburgershop.SetActive(false); pchurch.SetActive(false); pzoo.SetActive(false); pmariagehall.SetActive(false);
    }

    /// <summary>
    /// Same pattern for constructionsite. pfriendhouse is deactivated twice in the list below, and
    /// the second call has no further effect.
    /// </summary>
    public void constructionsitefunction()
    {
        constructionsite = true; office = false; market = false; club = false; Ablock = false; Bblock = false; Parlor = false;
        hospital = false; hotel = false; Park = false; Parlimenthouse = false; friendhouse = false; tomb = false;
        bank = false; cinema = false; school = false; seaside = false; burgershop = false;
        church = false; zoo = false; mariagehall = false;
        addresspanel.SetActive(false); confirmmsg = true;
        pfriendhouse.SetActive(false); pParlimenthouse.SetActive(false); pfriendhouse.SetActive(false); pclub.SetActive(false); phospital.SetActive(false); pPark.SetActive(false);
        Poffice.SetActive(false); pmarket.SetActive(false); pAblock.SetActive(false); pParlor.SetActive(false); pBblock.SetActive(false); photel.SetActive(false);
        Pconstructionsite.SetActive(true); ptomb.SetActive(false); pbank.SetActive(false); pcinema.SetActive(false); pschool.SetActive(false);
        pseaside.SetActive(false); pburgershop.SetActive(false); pchurch.SetActive(false); pzoo.SetActive(false); pmariagehall.SetActive(false);
    }

    /// <summary>
    /// Same pattern for tomb. Only ptomb stays visible.
    /// </summary>
    public void tombfunction()
    {
        tomb = true; office = false; market = false; club = false; Ablock = false; Bblock = false; Parlor = false;
        hospital = false; hotel = false; Park = false; Parlimenthouse = false; friendhouse = false; constructionsite = false;
        bank = false; cinema = false; school = false; seaside = false; burgershop = false;
        church = false; zoo = false; mariagehall = false;
        addresspanel.SetActive(false); confirmmsg = true;
        pfriendhouse.SetActive(false); pParlimenthouse.SetActive(false); pfriendhouse.SetActive(false); pclub.SetActive(false); phospital.SetActive(false); pPark.SetActive(false);
        Poffice.SetActive(false); pmarket.SetActive(false); pAblock.SetActive(false); pParlor.SetActive(false); pBblock.SetActive(false); photel.SetActive(false);
        Pconstructionsite.SetActive(false); ptomb.SetActive(true); pbank.SetActive(false); pcinema.SetActive(false); pschool.SetActive(false);
        pseaside.SetActive(false); pburgershop.SetActive(false); pchurch.SetActive(false); pzoo.SetActive(false); pmariagehall.SetActive(false);
    }

    /// <summary>
    /// Same pattern for bank. Only pbank stays visible.
    /// </summary>
    public void bankfunction()
    {
        bank = true; office = false; market = false; club = false; Ablock = false; Bblock = false; Parlor = false;
        hospital = false; hotel = false; Park = false; Parlimenthouse = false; friendhouse = false; constructionsite = false;
        tomb = false; cinema = false; school = false; seaside = false; burgershop = false;
        church = false; zoo = false; mariagehall = false;
        addresspanel.SetActive(false); confirmmsg = true;
        pfriendhouse.SetActive(false); pParlimenthouse.SetActive(false); pfriendhouse.SetActive(false); pclub.SetActive(false); phospital.SetActive(false); pPark.SetActive(false);
        Poffice.SetActive(false); pmarket.SetActive(false); pAblock.SetActive(false); pParlor.SetActive(false); pBblock.SetActive(false); photel.SetActive(false);
        Pconstructionsite.SetActive(false); ptomb.SetActive(false); pbank.SetActive(true); pcinema.SetActive(false); pschool.SetActive(false);
        pseaside.SetActive(false); pburgershop.SetActive(false); pchurch.SetActive(false); pzoo.SetActive(false); pmariagehall.SetActive(false);
    }

    /// <summary>
    /// Same pattern for cinema. Only pcinema stays visible.
    /// </summary>
    public void cinemafunction()
    {
        cinema = true; office = false; market = false; club = false; Ablock = false; Bblock = false; Parlor = false;
        hospital = false; hotel = false; Park = false; Parlimenthouse = false; friendhouse = false; constructionsite = false;
        tomb = false; bank = false; school = false; seaside = false; burgershop = false;
        church = false; zoo = false; mariagehall = false;
        addresspanel.SetActive(false); confirmmsg = true;
        pfriendhouse.SetActive(false); pParlimenthouse.SetActive(false); pfriendhouse.SetActive(false); pclub.SetActive(false); phospital.SetActive(false); pPark.SetActive(false);
        Poffice.SetActive(false); pmarket.SetActive(false); pAblock.SetActive(false); pParlor.SetActive(false); pBblock.SetActive(false); photel.SetActive(false);
        Pconstructionsite.SetActive(false); ptomb.SetActive(false); pbank.SetActive(false); pcinema.SetActive(true); pschool.SetActive(false);
        pseaside.SetActive(false); pburgershop.SetActive(false); pchurch.SetActive(false); pzoo.SetActive(false); pmariagehall.SetActive(false);
    }

    /// <summary>
    /// Same pattern for school. Only pschool stays visible.
    /// </summary>
    public void schoolfunction()
    {
        school = true; office = false; market = false; club = false; Ablock = false; Bblock = false; Parlor = false;
        hospital = false; hotel = false; Park = false; Parlimenthouse = false; friendhouse = false; constructionsite = false;
        tomb = false; bank = false; cinema = false; seaside = false; burgershop = false;
        church = false; zoo = false; mariagehall = false;
        addresspanel.SetActive(false); confirmmsg = true;
        pfriendhouse.SetActive(false); pParlimenthouse.SetActive(false); pfriendhouse.SetActive(false); pclub.SetActive(false); phospital.SetActive(false); pPark.SetActive(false);
        Poffice.SetActive(false); pmarket.SetActive(false); pAblock.SetActive(false); pParlor.SetActive(false); pBblock.SetActive(false); photel.SetActive(false);
        Pconstructionsite.SetActive(false); ptomb.SetActive(false); pbank.SetActive(false); pcinema.SetActive(false); pschool.SetActive(true);
        pseaside.SetActive(false); pburgershop.SetActive(false); pchurch.SetActive(false); pzoo.SetActive(false); pmariagehall.SetActive(false);
    }

    /// <summary>
    /// Same pattern for seaside. Only pseaside stays visible.
    /// </summary>
    public void seasidefunction()
    {
        seaside = true; office = false; market = false; club = false; Ablock = false; Bblock = false; Parlor = false;
        hospital = false; hotel = false; Park = false; Parlimenthouse = false; friendhouse = false; constructionsite = false;
        tomb = false; bank = false; cinema = false; school = false; burgershop = false;
        church = false; zoo = false; mariagehall = false;
        addresspanel.SetActive(false); confirmmsg = true;
        pfriendhouse.SetActive(false); pParlimenthouse.SetActive(false); pfriendhouse.SetActive(false); pclub.SetActive(false); phospital.SetActive(false); pPark.SetActive(false);
        Poffice.SetActive(false); pmarket.SetActive(false); pAblock.SetActive(false); pParlor.SetActive(false); pBblock.SetActive(false); photel.SetActive(false);
        Pconstructionsite.SetActive(false); ptomb.SetActive(false); pbank.SetActive(false); pcinema.SetActive(false); pschool.SetActive(false);
        pseaside.SetActive(true); pburgershop.SetActive(false); pchurch.SetActive(false); pzoo.SetActive(false); pmariagehall.SetActive(false);
    }

    /// <summary>
    /// Same pattern for burgershop. Only pburgershop stays visible.
    /// </summary>
    public void burgershopfunction()
    {
        burgershop = true; office = false; market = false; club = false; Ablock = false; Bblock = false; Parlor = false;
        hospital = false; hotel = false; Park = false; Parlimenthouse = false; friendhouse = false; constructionsite = false;
        tomb = false; bank = false; cinema = false; school = false; seaside = false;
        church = false; zoo = false; mariagehall = false;
        addresspanel.SetActive(false); confirmmsg = true;
        pfriendhouse.SetActive(false); pParlimenthouse.SetActive(false); pfriendhouse.SetActive(false); pclub.SetActive(false); phospital.SetActive(false); pPark.SetActive(false);
        Poffice.SetActive(false); pmarket.SetActive(false); pAblock.SetActive(false); pParlor.SetActive(false); pBblock.SetActive(false); photel.SetActive(false);
        Pconstructionsite.SetActive(false); ptomb.SetActive(false); pbank.SetActive(false); pcinema.SetActive(false); pschool.SetActive(false);
        pseaside.SetActive(false); pburgershop.SetActive(true); pchurch.SetActive(false); pzoo.SetActive(false); pmariagehall.SetActive(false);
    }

    /// <summary>
    /// Same pattern for church. Only pchurch stays visible.
    /// </summary>
    public void churchfunction()
    {
        church = true; office = false; market = false; club = false; Ablock = false; Bblock = false; Parlor = false;
        hospital = false; hotel = false; Park = false; Parlimenthouse = false; friendhouse = false; constructionsite = false;
        tomb = false; bank = false; cinema = false; school = false; seaside = false; burgershop = false;
        zoo = false; mariagehall = false;
        addresspanel.SetActive(false); confirmmsg = true;
        pfriendhouse.SetActive(false); pParlimenthouse.SetActive(false); pfriendhouse.SetActive(false); pclub.SetActive(false); phospital.SetActive(false); pPark.SetActive(false);
        Poffice.SetActive(false); pmarket.SetActive(false); pAblock.SetActive(false); pParlor.SetActive(false); pBblock.SetActive(false); photel.SetActive(false);
        Pconstructionsite.SetActive(false); ptomb.SetActive(false); pbank.SetActive(false); pcinema.SetActive(false); pschool.SetActive(false);
        pseaside.SetActive(false); pburgershop.SetActive(false); pchurch.SetActive(true); pzoo.SetActive(false); pmariagehall.SetActive(false);
    }

    /// <summary>
    /// Same pattern for zoo. Only pzoo stays visible.
    /// </summary>
    public void zoofunction()
    {
        zoo = true; office = false; market = false; club = false; Ablock = false; Bblock = false; Parlor = false;
        hospital = false; hotel = false; Park = false; Parlimenthouse = false; friendhouse = false; constructionsite = false;
        tomb = false; bank = false; cinema = false; school = false; seaside = false; burgershop = false;
        church = false; mariagehall = false;
        addresspanel.SetActive(false); confirmmsg = true;
        pfriendhouse.SetActive(false); pParlimenthouse.SetActive(false); pfriendhouse.SetActive(false); pclub.SetActive(false); phospital.SetActive(false); pPark.SetActive(false);
        Poffice.SetActive(false); pmarket.SetActive(false); pAblock.SetActive(false); pParlor.SetActive(false); pBblock.SetActive(false); photel.SetActive(false);
        Pconstructionsite.SetActive(false); ptomb.SetActive(false); pbank.SetActive(false); pcinema.SetActive(false); pschool.SetActive(false);
        pseaside.SetActive(false); pburgershop.SetActive(false); pchurch.SetActive(false); pzoo.SetActive(true); pmariagehall.SetActive(false);
    }

    /// <summary>
    /// Same pattern for mariagehall. Only pmariagehall stays visible.
    /// </summary>
    public void mariagehallfunction()
    {
        mariagehall = true; office = false; market = false; club = false; Ablock = false; Bblock = false; Parlor = false;
        hospital = false; hotel = false; Park = false; Parlimenthouse = false; friendhouse = false; constructionsite = false;
        tomb = false; bank = false; cinema = false; school = false; seaside = false; burgershop = false;
        church = false; zoo = false;
        addresspanel.SetActive(false); confirmmsg = true;
        pfriendhouse.SetActive(false); pParlimenthouse.SetActive(false); pfriendhouse.SetActive(false); pclub.SetActive(false); phospital.SetActive(false); pPark.SetActive(false);
        Poffice.SetActive(false); pmarket.SetActive(false); pAblock.SetActive(false); pParlor.SetActive(false); pBblock.SetActive(false); photel.SetActive(false);
        Pconstructionsite.SetActive(false); ptomb.SetActive(false); pbank.SetActive(false); pcinema.SetActive(false); pschool.SetActive(false);
        pseaside.SetActive(false); pburgershop.SetActive(false); pchurch.SetActive(false); pzoo.SetActive(false); pmariagehall.SetActive(true);
    }

    /// <summary>
    /// Final confirmation. It accepts only once a place handler has raised confirmmsg, then shows
    /// blackpanel, closes the location panel and raises cam2active. Pressing it with nothing picked
    /// leaves the panel open and shows the selectloctaion prompt.
    /// </summary>
    public void confirmfuction()
    {
        if (confirmmsg)
        {
            blackpanel.SetActive(true);
            locationpanel.SetActive(false);
            cam2active = true;
        }
        else
        {
            selectloctaion.SetActive(true);
        }
    }

    /// <summary>
    /// WaitForSeconds uses scaled time. Start sets timeScale to 1 before starting this, so the
    /// canvas hides after about 0.1 real seconds.
    /// </summary>
    IEnumerator rcccanvascall()
    {
        yield return new WaitForSeconds(0.1f);
        rcccanvas.SetActive(false);
    }

    /// <summary>
    /// Reloads the current scene by build index. The statics keep their values across the load, and
    /// the new Start clears them.
    /// </summary>
    public void restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    /// <summary>
    /// Restores normal speed and closes the pause panel, undoing both effects of pause.
    /// </summary>
    public void resume()
    {
        Time.timeScale = 1;
        pausepanel.SetActive(false);
    }

    /// <summary>
    /// Loads the scene named "Loading", so that name must be in the build's scene list.
    /// Time.timeScale is left as it is here, and the next scene's own code must reset it.
    /// </summary>
    public void home()
    {
        SceneManager.LoadScene("Loading");
    }

    /// <summary>
    /// Loads the scene named "levelselection", which must also be in the build's scene list.
    /// </summary>
    public void yes()
    {
        SceneManager.LoadScene("levelselection");
    }

    /// <summary>
    /// Slows the game to one percent speed instead of stopping it, so ten real seconds advance the
    /// game by 0.1 seconds. The pause ad is requested before the pause panel is shown.
    /// </summary>
    public void pause()
    {
        Time.timeScale = 0.01f;
        AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.Pause);
        pausepanel.SetActive(true);
    }

    /// <summary>
    /// Buys the vehicle behind cl1 for 500. The check uses &gt;=, so a balance of exactly 500 is
    /// enough and leaves 0. For example, 750 becomes 250: "u1" is saved as 1, the reduced value is
    /// saved back to "highscore" and displayed, the lock is hidden and select is shown. With 499
    /// only cashfailpanel opens and nothing changes.
    /// </summary>
    public void carunlock1()
    {
        if (timer.s >= 500f)
        {
            PlayerPrefs.SetInt("u1", 1);
            timer.s -= 500;
            PlayerPrefs.SetFloat("highscore", timer.s);
            highscoretext.text = "" + PlayerPrefs.GetFloat("highscore").ToString("f0");
            cl1.SetActive(false); selectbtn.SetActive(true);
        }
        else
        {
            cashfailpanel.SetActive(true);
        }
    }
    /// <summary>
    /// Unlocks the vehicle behind cl2 ("u2") for 600, using the same spend-and-save steps as
    /// carunlock1.
    /// </summary>
    public void carunlock2()
    {
        if (timer.s >= 600f)
        {
            PlayerPrefs.SetInt("u2", 1);
            timer.s -= 600;
            PlayerPrefs.SetFloat("highscore", timer.s);
            highscoretext.text = "" + PlayerPrefs.GetFloat("highscore").ToString("f0");
            cl2.SetActive(false); selectbtn.SetActive(true);
        }
        else
        {
            cashfailpanel.SetActive(true);
        }
    }
    /// <summary>
    /// Unlocks the vehicle behind cl3 ("u3") for 800. next and previous read this key when they
    /// show carimg4.
    /// </summary>
    public void carunlock3()
    {
        if (timer.s >= 800f)
        {
            PlayerPrefs.SetInt("u3", 1);
            timer.s -= 800;
            PlayerPrefs.SetFloat("highscore", timer.s);
            highscoretext.text = "" + PlayerPrefs.GetFloat("highscore").ToString("f0");
            cl3.SetActive(false); selectbtn.SetActive(true);
        }
        else
        {
            cashfailpanel.SetActive(true);
        }
    }
    /// <summary>
    /// Unlocks the vehicle behind cl4 ("u4") for 1000, the highest cost here. next reads this key
    /// when it shows carimg5.
    /// </summary>
    public void carunlock4()
    {
        if (timer.s >= 1000f)
        {
            PlayerPrefs.SetInt("u4", 1);
            timer.s -= 1000;
            PlayerPrefs.SetFloat("highscore", timer.s);
            highscoretext.text = "" + PlayerPrefs.GetFloat("highscore").ToString("f0");
            cl4.SetActive(false); selectbtn.SetActive(true);
        }
        else
        {
            cashfailpanel.SetActive(true);
        }
    }
    /// <summary>
    /// Unlocks autoimg2's vehicle through cl5 and "u5" for 400, the lowest cost here.
    /// </summary>
    public void autounlock2()
    {
        if (timer.s >= 400f)
        {
            PlayerPrefs.SetInt("u5", 1);
            timer.s -= 400;
            PlayerPrefs.SetFloat("highscore", timer.s);
            highscoretext.text = "" + PlayerPrefs.GetFloat("highscore").ToString("f0");
            cl5.SetActive(false); selectbtn.SetActive(true);
        }
        else
        {
            cashfailpanel.SetActive(true);
        }
    }
    /// <summary>
    /// Unlocks autoimg3's vehicle through cl6 and "u6" for 600.
    /// </summary>
    public void autounlock3()
    {
        if (timer.s >= 600f)
        {
            PlayerPrefs.SetInt("u6", 1);
            timer.s -= 600;
            PlayerPrefs.SetFloat("highscore", timer.s);
            highscoretext.text = "" + PlayerPrefs.GetFloat("highscore").ToString("f0");
            cl6.SetActive(false); selectbtn.SetActive(true);
        }
        else
        {
            cashfailpanel.SetActive(true);
        }
    }
    /// <summary>
    /// Unlocks taxiimg2's vehicle through cl7 and "u7" for 500.
    /// </summary>
    public void taxiunlock2()
    {
        if (timer.s >= 500f)
        {
            PlayerPrefs.SetInt("u7", 1);
            timer.s -= 500;
            PlayerPrefs.SetFloat("highscore", timer.s);
            highscoretext.text = "" + PlayerPrefs.GetFloat("highscore").ToString("f0");
            cl7.SetActive(false); selectbtn.SetActive(true);
        }
        else
        {
            cashfailpanel.SetActive(true);
        }
    }
    /// <summary>
    /// Unlocks taxiimg3's vehicle through cl8 and "u8" for 700.
    /// </summary>
    public void taxiunlock3()
    {
        if (timer.s >= 700f)
        {
            PlayerPrefs.SetInt("u8", 1);
            timer.s -= 700;
            PlayerPrefs.SetFloat("highscore", timer.s);
            highscoretext.text = "" + PlayerPrefs.GetFloat("highscore").ToString("f0");
            cl8.SetActive(false); selectbtn.SetActive(true);
        }
        else
        {
            cashfailpanel.SetActive(true);
        }
    }
    /// <summary>
    /// Shows the ad panel. The paired close method below hides it again.
    /// </summary>
    public void adshowpanel()
    {
        adpanel.SetActive(true);
        
    }
    public void adshowpanelclose()
    {
        adpanel.SetActive(false);
    }
    /// <summary>
    /// Closes the not-enough-cash panel opened by a failed unlock. The balance and locks are
    /// unchanged.
    /// </summary>
    public void cashpanelclose()
    {
        cashfailpanel.SetActive(false);
    }
    /// <summary>
    /// Passes a fixed store page address to Application.OpenURL, which hands it to the operating
    /// system to open outside the game.
    /// </summary>
    public void urbanAd()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.gallatix.citydrive");
    }
}
