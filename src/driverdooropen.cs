/*
 * Drives the boarding sequences when trigger colliders touch this object. Update retags the
 * walking driver to zee1 or zee2, depending on which mainscript vehicle flag is set.
 * OnTriggerEnter then takes the matching branch: zee1 swaps the walking driver for the
 * door-opening one and animates the right door after one second, while zee2 only hides the walker
 * after 1.8 seconds. A collider tagged pickman gets the same treatment for the level's passenger
 * on the left door, again split by vehicle group. Progress is published through four static flags
 * that Start clears and the trigger branches or coroutines set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class driverdooropen : MonoBehaviour {

    /// <summary>
    /// Static, so one value is shared by every instance and read by other scripts without a
    /// reference. gamestart and pickmanwork are set once a door animation starts; the pair ending
    /// in 2 belong to the bcar5 and bauto group.
    /// </summary>
    public static bool gamestart;
    public static bool pickmanwork;
    public static bool gamestart2;
    public static bool pickmanwork2;

    /// <summary>
    /// Activating opendoorsound or closedoorsound is the only way this class starts those sounds.
    /// </summary>
    public GameObject dooropendriver, opendoorsound, closedoorsound;
    /// <summary>
    /// walkdriverparent's tag is rewritten in Update, so any tag set on it in the scene is replaced
    /// once driverwalktagupdate fires.
    /// </summary>
    public GameObject walkdriverparent, carrightdoor, dooropencam, walkdrivercam;
    public GameObject carleftdoor;


    /// <summary>
    /// Per-level sets written out as fields: number N is used when levelselection.lvlN is true. The
    /// matching pickman, pickmansit and parkcamview must all be assigned for each level that can be
    /// played.
    /// </summary>
    public GameObject pickman1, pickman2, pickman3, pickman4, pickman5, pickman6, pickman7, pickman8, pickman9, pickman10, pickman11, pickman12, pickman13, pickman14, pickman15, pickman16, pickman17, pickman18, pickman19,pickman20;
    public GameObject pickmansit1, pickmansit2, pickmansit3, pickmansit4, pickmansit5, pickmansit6, pickmansit7, pickmansit8, pickmansit9, pickmansit10, pickmansit11, pickmansit12, pickmansit13, pickmansit14, pickmansit15, pickmansit16, pickmansit17, pickmansit18, pickmansit19,pickmansit20;

    public GameObject parkcamview1, parkcamview2, parkcamview3, parkcamview4, parkcamview5, parkcamview6, parkcamview7, parkcamview8, parkcamview9, parkcamview10, parkcamview11, parkcamview12, parkcamview13, parkcamview14, parkcamview15, parkcamview16, parkcamview17, parkcamview18, parkcamview19,parkcamview20;
    public GameObject pickcam;

    private GameObject sound;

    void Start()
    {
        // Static fields keep their values across scene loads, so they are reset here. Otherwise a
        // flag left true from an earlier run would be seen before any door opened.
        gamestart = false;
        gamestart2 = false;
        pickmanwork = false;
        pickmanwork2 = false;
    }

    // Update is called once per frame
    void Update ()
    {
        // One-shot: the tag is written only when mainscript raises driverwalktagupdate, then the
        // flag is cleared. The tag decides which OnTriggerEnter branch the walking driver takes
        // when it reaches this trigger.
        if (mainscript.driverwalktagupdate == true)
        {
            if(mainscript.bcar1==true || mainscript.bcar2 == true || mainscript.bcar3 == true || mainscript.bcar4 == true || mainscript.btaxi1 == true || mainscript.btaxi2 == true || mainscript.btaxi3 == true)
            {
                // bcar1 to bcar4 and btaxi1 to btaxi3 take the door-opening route.
                walkdriverparent.gameObject.tag = "zee1";
            }
            // Separate if, not else: if a flag from each group were true, zee2 would be written
            // last and win. If neither group matches, the previous tag stays.
            if(mainscript.bcar5==true || mainscript.bauto1 == true || mainscript.bauto2 == true || mainscript.bauto3 == true)
            {
                walkdriverparent.gameObject.tag = "zee2";
            }
            mainscript.driverwalktagupdate = false;
        }
        // Close-door sound request from level1script, handled once and then cleared.
        if(level1script.doorcloseactive==true)
        {
            closedoorsound.SetActive(true);
            level1script.doorcloseactive = false;
        }
    }
    /// <summary>
    /// Runs for each collider entering this trigger and branches on the other object's tag. The
    /// tagging in Update must therefore happen before the walking driver arrives.
    /// </summary>
    private void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag=="zee1")
        {
            // The walker and its camera are hidden at once, while the door only starts opening
            // after the one-second wait in blackpanel1call.
            walkdriverparent.SetActive(false);
            walkdrivercam.SetActive(false);
            // Started by name, so the string must match the coroutine method. The coroutine stops
            // if this object is deactivated before its wait ends.
            StartCoroutine("blackpanel1call");
            dooropendriver.SetActive(true);
            dooropencam.SetActive(true);
        }
        if(col.gameObject.tag=="zee2")
        {
            // For this group, gamestart2 is set on contact, before the 1.8 second hide. In the
            // zee1 branch, gamestart waits until the door animation starts.
            gamestart2 = true;      
            StartCoroutine("blackpanel2call");
        }
        if (col.gameObject.tag == "pickman")
        {
            // Same vehicle group as the zee2 tag: these vehicles skip the sitting passenger, the
            // pick camera and the door animation.
            if(mainscript.bcar5==true||mainscript.bauto1==true || mainscript.bauto2 == true || mainscript.bauto3 == true)
            {
                pickmanwork2 = true;
                StartCoroutine("blackpanel4call");
            }
            else
            {
                // Each true lvl flag swaps its own standing passenger for the sitting one and
                // hides that level's park view; pickcam is enabled in every matching branch.
                if (levelselection.lvl1 == true)
                {
                    pickman1.SetActive(false);
                    pickmansit1.SetActive(true);
                    parkcamview1.SetActive(false);
                    pickcam.SetActive(true);
                }
                if (levelselection.lvl2 == true)
                {
                    pickman2.SetActive(false);
                    pickmansit2.SetActive(true);
                    parkcamview2.SetActive(false);
                    pickcam.SetActive(true);
                }
                if (levelselection.lvl3 == true)
                {
                    pickman3.SetActive(false);
                    pickmansit3.SetActive(true);
                    parkcamview3.SetActive(false);
                    pickcam.SetActive(true);
                }
                if (levelselection.lvl4 == true)
                {
                    pickman4.SetActive(false);
                    pickmansit4.SetActive(true);
                    parkcamview4.SetActive(false);
                    pickcam.SetActive(true);
                }
                if (levelselection.lvl5 == true)
                {
                    pickman5.SetActive(false);
                    pickmansit5.SetActive(true);
                    parkcamview5.SetActive(false);
                    pickcam.SetActive(true);
                }
                if (levelselection.lvl6 == true)
                {
                    pickman6.SetActive(false);
                    pickmansit6.SetActive(true);
                    parkcamview6.SetActive(false);
                    pickcam.SetActive(true);
                }
                if (levelselection.lvl7 == true)
                {
                    pickman7.SetActive(false);
                    pickmansit7.SetActive(true);
                    parkcamview7.SetActive(false);
                    pickcam.SetActive(true);
                }
                if (levelselection.lvl8 == true)
                {
                    pickman8.SetActive(false);
                    pickmansit8.SetActive(true);
                    parkcamview8.SetActive(false);
                    pickcam.SetActive(true);
                }
                if (levelselection.lvl9 == true)
                {
                    pickman9.SetActive(false);
                    pickmansit9.SetActive(true);
                    parkcamview9.SetActive(false);
                    pickcam.SetActive(true);
                }
                if (levelselection.lvl10 == true)
                {
                    pickman10.SetActive(false);
                    pickmansit10.SetActive(true);
                    parkcamview10.SetActive(false);
                    pickcam.SetActive(true);
                }
                if (levelselection.lvl11 == true)
                {
                    pickman11.SetActive(false);
                    pickmansit11.SetActive(true);
                    parkcamview11.SetActive(false);
                    pickcam.SetActive(true);
                }
                if (levelselection.lvl12 == true)
                {
                    pickman12.SetActive(false);
                    pickmansit12.SetActive(true);
                    parkcamview12.SetActive(false);
                    pickcam.SetActive(true);
                }
                if (levelselection.lvl13 == true)
                {
                    pickman13.SetActive(false);
                    pickmansit13.SetActive(true);
                    parkcamview13.SetActive(false);
                    pickcam.SetActive(true);
                }
                if (levelselection.lvl14 == true)
                {
                    pickman14.SetActive(false);
                    pickmansit14.SetActive(true);
                    parkcamview14.SetActive(false);
                    pickcam.SetActive(true);
                }
                if (levelselection.lvl15 == true)
                {
                    pickman15.SetActive(false);
                    pickmansit15.SetActive(true);
                    parkcamview15.SetActive(false);
                    pickcam.SetActive(true);
                }
                if (levelselection.lvl16 == true)
                {
                    pickman16.SetActive(false);
                    pickmansit16.SetActive(true);
                    parkcamview16.SetActive(false);
                    pickcam.SetActive(true);
                }
                if (levelselection.lvl17 == true)
                {
                    pickman17.SetActive(false);
                    pickmansit17.SetActive(true);
                    parkcamview17.SetActive(false);
                    pickcam.SetActive(true);
                }
                if (levelselection.lvl18 == true)
                {
                    pickman18.SetActive(false);
                    pickmansit18.SetActive(true);
                    parkcamview18.SetActive(false);
                    pickcam.SetActive(true);
                }
                if (levelselection.lvl19 == true)
                {
                    pickman19.SetActive(false);
                    pickmansit19.SetActive(true);
                    parkcamview19.SetActive(false);
                    pickcam.SetActive(true);
                }
                if(levelselection.lvl20==true)
                {
                    pickman20.SetActive(false);
                    pickmansit20.SetActive(true);
                    parkcamview20.SetActive(false);
                    pickcam.SetActive(true);
                }
                // Started after the swap, so the passenger is already seated when the left door
                // starts to open one second later.
                StartCoroutine("blackpanel3call");
            }
        }
    }

    IEnumerator blackpanel1call()
    {
        // The one-second wait lets the hide-and-swap show before the right door's Animator is
        // enabled; enabling it starts the controller's default state.
        yield return new WaitForSeconds(1f);
        carrightdoor.gameObject.GetComponent<Animator>().enabled = true;
        opendoorsound.SetActive(true);
        // Set last, so any code reading gamestart sees it only once the door is animating.
        gamestart = true;
    }
        
    IEnumerator blackpanel2call()
    {
        // Unlike blackpanel1call, no door is animated here; the walker and its camera are only
        // hidden after 1.8 seconds.
        yield return new WaitForSeconds(1.8f);
        walkdriverparent.SetActive(false);
        walkdrivercam.SetActive(false);
    }
    IEnumerator blackpanel3call()
    {
        yield return new WaitForSeconds(1f);
        carleftdoor.gameObject.GetComponent<Animator>().enabled = true;
        opendoorsound.SetActive(true);
        // Set after the left door starts animating, in step with gamestart for the driver.
        pickmanwork = true;
    }
    IEnumerator blackpanel4call()
    {
        // After 1.8 seconds the level's passenger and park view are hidden, with no sitting model
        // or pickcam; pickmanwork2 was already set on contact.
        yield return new WaitForSeconds(1.8f);
        if (levelselection.lvl1 == true)
        {
            pickman1.SetActive(false);
            parkcamview1.SetActive(false);
        }
        if (levelselection.lvl2 == true)
        {
            pickman2.SetActive(false);
            parkcamview2.SetActive(false);
        }
        if (levelselection.lvl3 == true)
        {
            pickman3.SetActive(false);
            parkcamview3.SetActive(false);
        }
        if (levelselection.lvl4 == true)
        {
            pickman4.SetActive(false);
            parkcamview4.SetActive(false);
        }
        if (levelselection.lvl5 == true)
        {
            pickman5.SetActive(false);
            parkcamview5.SetActive(false);
        }
        if (levelselection.lvl6 == true)
        {
            pickman6.SetActive(false);
            parkcamview6.SetActive(false);
        }
        if (levelselection.lvl7 == true)
        {
            pickman7.SetActive(false);
            parkcamview7.SetActive(false);
        }
        if (levelselection.lvl8 == true)
        {
            pickman8.SetActive(false);
            parkcamview8.SetActive(false);
        }
        if (levelselection.lvl9 == true)
        {
            pickman9.SetActive(false);
            parkcamview9.SetActive(false);
        }
        if (levelselection.lvl10 == true)
        {
            pickman10.SetActive(false);
            parkcamview10.SetActive(false);
        }
        if (levelselection.lvl11 == true)
        {
            pickman11.SetActive(false);
            parkcamview11.SetActive(false);
        }
        if (levelselection.lvl12 == true)
        {
            pickman12.SetActive(false);
            parkcamview12.SetActive(false);
        }
        if (levelselection.lvl13 == true)
        {
            pickman13.SetActive(false);
            parkcamview13.SetActive(false);
        }
        if (levelselection.lvl14 == true)
        {
            pickman14.SetActive(false);
            parkcamview14.SetActive(false);
        }
        if (levelselection.lvl15 == true)
        {
            pickman15.SetActive(false);
            parkcamview15.SetActive(false);
        }
        if (levelselection.lvl16 == true)
        {
            pickman16.SetActive(false);
            parkcamview16.SetActive(false);
        }
        if (levelselection.lvl17 == true)
        {
            pickman17.SetActive(false);
            parkcamview17.SetActive(false);
        }
        if (levelselection.lvl18 == true)
        {
            pickman18.SetActive(false);
            parkcamview18.SetActive(false);
        }
        if (levelselection.lvl19 == true)
        {
            pickman19.SetActive(false);
            parkcamview19.SetActive(false);
        }
        if(levelselection.lvl20==true)
        {
            pickman20.SetActive(false);
            parkcamview20.SetActive(false);
        }
    }
}
