/*
 * Each time this component is enabled while scene index 3 is loaded, it deactivates both assigned
 * defenders; in other scenes they are left unchanged.
 */
using UnityEngine;

public class DefenderDisable : MonoBehaviour
{
    public GameObject defender1;
    public GameObject defender2;
    void Start()
    {
    
    }

    void OnEnable()
    {
        if (Application.loadedLevel == 3)
        {
            defender1.SetActive(false);
            defender2.SetActive(false);
        }
    }

    void Update()
    {
    
    }
}
