/*
 * Shows this object's renderer while it overlaps a 3D collider named tvside and hides it when they
 * separate, logging each change.
 */
using UnityEngine;

public class TvBeam : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.name == "tvside"){
            Debug.Log("Woah");
            GetComponent<Renderer>().enabled = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if(other.gameObject.name == "tvside")
        {
            Debug.Log("wow");
            GetComponent<Renderer>().enabled = false;
        }
    }
}
