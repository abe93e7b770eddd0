/*
 * Launches its Rigidbody2D up and right on start, then boosts it much harder on hitting an object
 * named grapple.
 */
using UnityEngine;

public class Climb : MonoBehaviour
{
         void Start(){
            GetComponent<Rigidbody2D>().velocity = new Vector3(3f,4f,0f);
   }
        void Update()
    {
        

    }
    void OnCollisionEnter2D(Collision2D other) {
            if(other.gameObject.name =="grapple"){
                GetComponent<Rigidbody2D>().velocity = new Vector3(25f,30f,0f);
            }
        }
}
