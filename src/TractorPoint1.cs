/*
 * Moves this object to a point above a chosen target whenever one of three shared one-shot flags
 * is raised. Each frame, Update checks three flags in order. level1script.playercaractive moves it
 * to the current level's pick point, gameplay.dropparkactive to the active destination's park
 * marker, and gameplay.droppointactive to that destination's drop marker. Each handled flag is set
 * back to false, so one raise gives one move and the object then stays put until a flag is raised
 * again. Targets come from the static levelselection lvl flags and mainscript destination flags.
 * Every move copies the target's x and z and fixes y at 380.
 */
using UnityEngine;

/// <summary>
/// All marker fields are public, and a marker's position is read only when its flag is handled.
/// Moving a marker in the scene therefore changes where the next move lands, not where the object
/// already is.
/// </summary>
public class TractorPoint1 : MonoBehaviour {

    /// <summary>
    /// Pick markers, one per level: pickpointN is used when levelselection.lvlN is true. Its
    /// transform is read without a null check, so the marker for any level that can be active must
    /// be assigned.
    /// </summary>
    public GameObject pickpoint1;
    public GameObject pickpoint2;
    public GameObject pickpoint3;
    public GameObject pickpoint4;
    public GameObject pickpoint5;
    public GameObject pickpoint6;
    public GameObject pickpoint7;
    public GameObject pickpoint8;
    public GameObject pickpoint9;
    public GameObject pickpoint10;
    public GameObject pickpoint11;
    public GameObject pickpoint12;
    public GameObject pickpoint13;
    public GameObject pickpoint14;
    public GameObject pickpoint15;
    public GameObject pickpoint16;
    public GameObject pickpoint17;
    public GameObject pickpoint18;
    public GameObject pickpoint19;
    public GameObject pickpoint20;

    /// <summary>
    /// Drop markers, one per destination, used by the droppointactive step. The mainscript flag
    /// tomb maps to droppointomb and mariagehall to droppointmaragehall; the others pair by
    /// matching name.
    /// </summary>
    public GameObject droppointoffice;
    public GameObject droppointmarket;
    public GameObject droppointAblock;
    public GameObject droppointBblock;
    public GameObject droppointpark;
    public GameObject droppointparlimenthouse;
    public GameObject droppointparlor;
    public GameObject droppointclub;
    public GameObject droppointfriendhouse;
    public GameObject droppointhotel;
    public GameObject droppointhospital;
    public GameObject droppointconstructionsite;
    public GameObject droppointomb;
    public GameObject droppointbank;
    public GameObject droppointcinema;
    public GameObject droppointschool;
    public GameObject droppointseaside;
    public GameObject droppointburgershop;
    public GameObject droppointchurch;
    public GameObject droppointzoo;
    public GameObject droppointmaragehall;

    /// <summary>
    /// Second marker set with a trailing 1, used by the dropparkactive step with the same pairing
    /// and the same precedence order as the drop markers above.
    /// </summary>
    public GameObject droppointoffice1;
    public GameObject droppointmarket1;
    public GameObject droppointAblock1;
    public GameObject droppointBblock1;
    public GameObject droppointpark1;
    public GameObject droppointparlimenthouse1;
    public GameObject droppointparlor1;
    public GameObject droppointclub1;
    public GameObject droppointfriendhouse1;
    public GameObject droppointhotel1;
    public GameObject droppointhospital1;
    public GameObject droppointconstructionsite1;
    public GameObject droppointomb1;
    public GameObject droppointbank1;
    public GameObject droppointcinema1;
    public GameObject droppointschool1;
    public GameObject droppointseaside1;
    public GameObject droppointburgershop1;
    public GameObject droppointchurch1;
    public GameObject droppointzoo1;
    public GameObject droppointmaragehall1;

    // Update is called once per frame
    void Update () {
        // Pick step. The twenty level checks are separate ifs, not an else-if chain. If more than
        // one lvl flag were true, each would move the object in turn, and the highest-numbered one
        // would set the final position for this frame.
        if (level1script.playercaractive == true)
        {
            if (levelselection.lvl1 == true)
            {
                // x and z come from the marker and y is always 380: a marker at (120, 4, -35) puts
                // this object at (120, 380, -35).
                transform.position = new Vector3(pickpoint1.transform.position.x, 380.0f, pickpoint1.transform.position.z);
            }
            if (levelselection.lvl2 == true)
            {
                transform.position = new Vector3(pickpoint2.transform.position.x, 380.0f, pickpoint2.transform.position.z);
            }
            if (levelselection.lvl3 == true)
            {
                transform.position = new Vector3(pickpoint3.transform.position.x, 380.0f, pickpoint3.transform.position.z);
            }
            if (levelselection.lvl4 == true)
            {
                transform.position = new Vector3(pickpoint4.transform.position.x, 380.0f, pickpoint4.transform.position.z);
            }
            if (levelselection.lvl5 == true)
            {
                transform.position = new Vector3(pickpoint5.transform.position.x, 380.0f, pickpoint5.transform.position.z);
            }
            if (levelselection.lvl6 == true)
            {
                transform.position = new Vector3(pickpoint6.transform.position.x, 380.0f, pickpoint6.transform.position.z);
            }
            if (levelselection.lvl7 == true)
            {
                transform.position = new Vector3(pickpoint7.transform.position.x, 380.0f, pickpoint7.transform.position.z);
            }
            if (levelselection.lvl8 == true)
            {
                transform.position = new Vector3(pickpoint8.transform.position.x, 380.0f, pickpoint8.transform.position.z);
            }
            if (levelselection.lvl9 == true)
            {
                transform.position = new Vector3(pickpoint9.transform.position.x, 380.0f, pickpoint9.transform.position.z);
            }
            if (levelselection.lvl10 == true)
            {
                transform.position = new Vector3(pickpoint10.transform.position.x, 380.0f, pickpoint10.transform.position.z);
            }
            if (levelselection.lvl11 == true)
            {
                transform.position = new Vector3(pickpoint11.transform.position.x, 380.0f, pickpoint11.transform.position.z);
            }
            if (levelselection.lvl12 == true)
            {
                transform.position = new Vector3(pickpoint12.transform.position.x, 380.0f, pickpoint12.transform.position.z);
            }
            if (levelselection.lvl13 == true)
            {
                transform.position = new Vector3(pickpoint13.transform.position.x, 380.0f, pickpoint13.transform.position.z);
            }
            if (levelselection.lvl14 == true)
            {
                transform.position = new Vector3(pickpoint14.transform.position.x, 380.0f, pickpoint14.transform.position.z);
            }
            if (levelselection.lvl15 == true)
            {
                transform.position = new Vector3(pickpoint15.transform.position.x, 380.0f, pickpoint15.transform.position.z);
            }
            if (levelselection.lvl16 == true)
            {
                transform.position = new Vector3(pickpoint16.transform.position.x, 380.0f, pickpoint16.transform.position.z);
            }
            if (levelselection.lvl17 == true)
            {
                transform.position = new Vector3(pickpoint17.transform.position.x, 380.0f, pickpoint17.transform.position.z);
            }
            if (levelselection.lvl18 == true)
            {
                transform.position = new Vector3(pickpoint18.transform.position.x, 380.0f, pickpoint18.transform.position.z);
            }
            if (levelselection.lvl19 == true)
            {
                transform.position = new Vector3(pickpoint19.transform.position.x, 380.0f, pickpoint19.transform.position.z);
            }
            if (levelselection.lvl20 == true)
            {
                transform.position = new Vector3(pickpoint20.transform.position.x, 380.0f, pickpoint20.transform.position.z);
            }
            // Cleared even when no lvl flag matched, in which case the raise is used up with no
            // move. Clearing it is what stops the object being snapped back to the pick point on
            // every later frame.
            level1script.playercaractive = false;
        }


        //park point

        if (gameplay.dropparkactive == true)
        {
            // Park step. This is an else-if chain, so at most one destination is used even if
            // several mainscript flags are true, and the first true flag in this order wins. With
            // both hospital and zoo set, for example, the hospital marker is used.
            if (mainscript.office == true)
            {
                // Same copy of x and z with y fixed at 380 as in the pick step; the pattern
                // repeats for every destination below.
                transform.position = new Vector3(droppointoffice1.transform.position.x, 380.0f, droppointoffice1.transform.position.z);
            }
            else if (mainscript.market == true)
            {
                transform.position = new Vector3(droppointmarket1.transform.position.x, 380.0f, droppointmarket1.transform.position.z);
            }
            else if (mainscript.Ablock == true)
            {
                transform.position = new Vector3(droppointAblock1.transform.position.x, 380.0f, droppointAblock1.transform.position.z);
            }
            else if (mainscript.Bblock == true)
            {
                transform.position = new Vector3(droppointBblock1.transform.position.x, 380.0f, droppointBblock1.transform.position.z);
            }
            else if (mainscript.friendhouse == true)
            {
                // friendhouse is tested before Parlimenthouse and Park, so this chain's order, not
                // the field order, decides precedence.
                transform.position = new Vector3(droppointfriendhouse1.transform.position.x, 380.0f, droppointfriendhouse1.transform.position.z);
            }
            else if (mainscript.Parlimenthouse == true)
            {
                transform.position = new Vector3(droppointparlimenthouse1.transform.position.x, 380.0f, droppointparlimenthouse1.transform.position.z);
            }
            else if (mainscript.Park == true)
            {
                transform.position = new Vector3(droppointpark1.transform.position.x, 380.0f, droppointpark1.transform.position.z);
            }
            else if (mainscript.Parlor == true)
            {
                transform.position = new Vector3(droppointparlor1.transform.position.x, 380.0f, droppointparlor1.transform.position.z);
            }
            else if (mainscript.club == true)
            {
                transform.position = new Vector3(droppointclub1.transform.position.x, 380.0f, droppointclub1.transform.position.z);
            }
            else if (mainscript.hospital == true)
            {
                transform.position = new Vector3(droppointhospital1.transform.position.x, 380.0f, droppointhospital1.transform.position.z);
            }
            else if (mainscript.hotel == true)
            {
                transform.position = new Vector3(droppointhotel1.transform.position.x, 380.0f, droppointhotel1.transform.position.z);
            }
            else if (mainscript.constructionsite == true)
            {
                transform.position = new Vector3(droppointconstructionsite1.transform.position.x, 380.0f, droppointconstructionsite1.transform.position.z);
            }
            else if (mainscript.tomb == true)
            {
                transform.position = new Vector3(droppointomb1.transform.position.x, 380.0f, droppointomb1.transform.position.z);
            }
            else if (mainscript.bank == true)
            {
                transform.position = new Vector3(droppointbank1.transform.position.x, 380.0f, droppointbank1.transform.position.z);
            }
            else if (mainscript.cinema == true)
            {
                transform.position = new Vector3(droppointcinema1.transform.position.x, 380.0f, droppointcinema1.transform.position.z);
            }
            else if (mainscript.school == true)
            {
                transform.position = new Vector3(droppointschool1.transform.position.x, 380.0f, droppointschool1.transform.position.z);
            }
            else if (mainscript.seaside == true)
            {
                transform.position = new Vector3(droppointseaside1.transform.position.x, 380.0f, droppointseaside1.transform.position.z);
            }
            else if (mainscript.burgershop == true)
            {
                transform.position = new Vector3(droppointburgershop1.transform.position.x, 380.0f, droppointburgershop1.transform.position.z);
            }
            else if (mainscript.church == true)
            {
                transform.position = new Vector3(droppointchurch1.transform.position.x, 380.0f, droppointchurch1.transform.position.z);
            }
            else if (mainscript.zoo == true)
            {
                transform.position = new Vector3(droppointzoo1.transform.position.x, 380.0f, droppointzoo1.transform.position.z);
            }
            else if (mainscript.mariagehall == true)
            {
                transform.position = new Vector3(droppointmaragehall1.transform.position.x, 380.0f, droppointmaragehall1.transform.position.z);
            }
            // Used up whether or not a destination matched. This step runs before the drop step,
            // so if both flags are raised in the same frame, the drop marker is where the object
            // ends up.
            gameplay.dropparkactive = false;
        }

        //drop point

        if (gameplay.droppointactive == true)
        {
            // Drop step: same destination order and precedence as the park step, but using the
            // marker set without the 1 suffix. If no mainscript destination flag is true, the
            // object stays where it was.
            if (mainscript.office == true)
            {
                transform.position = new Vector3(droppointoffice.transform.position.x, 380.0f, droppointoffice.transform.position.z);
            }
            else if (mainscript.market == true)
            {
                transform.position = new Vector3(droppointmarket.transform.position.x, 380.0f, droppointmarket.transform.position.z);
            }
            else if (mainscript.Ablock == true)
            {
                transform.position = new Vector3(droppointAblock.transform.position.x, 380.0f, droppointAblock.transform.position.z);
            }
            else if (mainscript.Bblock == true)
            {
                transform.position = new Vector3(droppointBblock.transform.position.x, 380.0f, droppointBblock.transform.position.z);
            }
            else if (mainscript.friendhouse == true)
            {
                transform.position = new Vector3(droppointfriendhouse.transform.position.x, 380.0f, droppointfriendhouse.transform.position.z);
            }
            else if (mainscript.Parlimenthouse == true)
            {
                transform.position = new Vector3(droppointparlimenthouse.transform.position.x, 380.0f, droppointparlimenthouse.transform.position.z);
            }
            else if (mainscript.Park == true)
            {
                transform.position = new Vector3(droppointpark.transform.position.x, 380.0f, droppointpark.transform.position.z);
            }
            else if (mainscript.Parlor == true)
            {
                transform.position = new Vector3(droppointparlor.transform.position.x, 380.0f, droppointparlor.transform.position.z);
            }
            else if (mainscript.club == true)
            {
                transform.position = new Vector3(droppointclub.transform.position.x, 380.0f, droppointclub.transform.position.z);
            }
            else if (mainscript.hospital == true)
            {
                transform.position = new Vector3(droppointhospital.transform.position.x, 380.0f, droppointhospital.transform.position.z);
            }
            else if (mainscript.hotel == true)
            {
                transform.position = new Vector3(droppointhotel.transform.position.x, 380.0f, droppointhotel.transform.position.z);
            }
            else if (mainscript.constructionsite == true)
            {
                transform.position = new Vector3(droppointconstructionsite.transform.position.x, 380.0f, droppointconstructionsite.transform.position.z);
            }
            else if (mainscript.tomb == true)
            {
                transform.position = new Vector3(droppointomb.transform.position.x, 380.0f, droppointomb.transform.position.z);
            }
            else if (mainscript.bank == true)
            {
                transform.position = new Vector3(droppointbank.transform.position.x, 380.0f, droppointbank.transform.position.z);
            }
            else if (mainscript.cinema == true)
            {
                transform.position = new Vector3(droppointcinema.transform.position.x, 380.0f, droppointcinema.transform.position.z);
            }
            else if (mainscript.school == true)
            {
                transform.position = new Vector3(droppointschool.transform.position.x, 380.0f, droppointschool.transform.position.z);
            }
            else if (mainscript.seaside == true)
            {
                transform.position = new Vector3(droppointseaside.transform.position.x, 380.0f, droppointseaside.transform.position.z);
            }
            else if (mainscript.burgershop == true)
            {
                transform.position = new Vector3(droppointburgershop.transform.position.x, 380.0f, droppointburgershop.transform.position.z);
            }
            else if (mainscript.church == true)
            {
                transform.position = new Vector3(droppointchurch.transform.position.x, 380.0f, droppointchurch.transform.position.z);
            }
            else if (mainscript.zoo == true)
            {
                transform.position = new Vector3(droppointzoo.transform.position.x, 380.0f, droppointzoo.transform.position.z);
            }
            else if (mainscript.mariagehall == true)
            {
                transform.position = new Vector3(droppointmaragehall.transform.position.x, 380.0f, droppointmaragehall.transform.position.z);
            }
            // Cleared last so the move runs once per raise. Raising it again after the destination
            // flags change moves the object to the new destination's marker.
            gameplay.droppointactive = false;
        }
    }
}
