using UnityEngine;

public class Quitme : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame while Escape is held; Quit ends only a built player.
        if (Input.GetKey("escape")){
            Application.Quit();
        }
    }
}
