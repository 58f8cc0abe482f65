/*
 * Publishes itself as the static instance and finds the ScreenManager component on an object named
 * ScreenManager in Start; if no such object exists, that lookup throws. Awake only logs.
 */
using UnityEngine;

public class GameMangerScript : MonoBehaviour
{
    public static GameMangerScript instance;

    public GameObject AreYouSureScreen;
    private ScreenManager _screenManager;
    void Start()
    {
        instance = this;
        _screenManager = GameObject.Find("ScreenManager").GetComponent<ScreenManager>();
    }

    void OnEnable()
    {
    }

    void Awake()
    {
        Debug.Log("Comming");
    }

    void Update()
    {
    
    }

}
