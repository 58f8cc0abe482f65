/*
 * Publishes itself as the static instance in Start, so the last instance to start wins.
 */
using UnityEngine;

public class GameManagerScripty : MonoBehaviour
{
    public static GameManagerScripty instance;

    // Use this for initialization
    void Start()
    {
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
