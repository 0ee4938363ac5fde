/*
 * Turns this object once, at start, to face the first object tagged sit1.
 */
using UnityEngine;


public class driversit : MonoBehaviour {

    public GameObject s1;
    // Use this for initialization
    void Start ()
    {
        s1 = GameObject.FindGameObjectWithTag("sit1");
        transform.LookAt(s1.transform); 
    }
}
