using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Both methods are empty, so this component adds no behaviour.
/// </summary>
public class BeamBoi : MonoBehaviour
{
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
