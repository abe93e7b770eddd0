/*
 * Launches its Rigidbody2D up and right on start, then flings it hard up and left on hitting an
 * object named kid.
 */
using UnityEngine;

public class Pullme : MonoBehaviour
{
        void Start(){
            GetComponent<Rigidbody2D>().velocity = new Vector3(3f,4f,0f);
   }
        void Update()
    {
        

    }
    void OnCollisionEnter2D(Collision2D other) {
        if(other.gameObject.name =="kid"){
            GetComponent<Rigidbody2D>().velocity = new Vector3(-40f,40f,0f);
        }
    }
}
