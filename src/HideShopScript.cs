/*
 * Hides the assigned shop button every time this component is enabled, in any scene.
 */
using UnityEngine;

public class HideShopScript : MonoBehaviour
{
    public GameObject HideShopbutton;
    void Start()
    {
    
    }

    void OnEnable()
    {
        HideShopbutton.SetActive(false);
    }

    void Update()
    {
    
    }
}
