/*
 * Each enable chooses the buttons by scene: in scene index 3 it hides HideMenuButton and RetryHide
 * and shows Retry2. In every other scene it does the reverse.
 */
using UnityEngine;

public class HideMenuScript : MonoBehaviour
{
    public GameObject HideMenuButton;
    public GameObject RetryHide;
    public GameObject Retry2;
    void Start()
    {
    
    }

    void OnEnable()
    {
        if (Application.loadedLevel == 3)
        {
            HideMenuButton.SetActive(false);
            Retry2.SetActive(true);
            RetryHide.SetActive(false);
        }
        else
        {
            HideMenuButton.SetActive(true);
            RetryHide.SetActive(true);
            Retry2.SetActive(false);
        }
    }

    void Update()
    {
    
    }
}
