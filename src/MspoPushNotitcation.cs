/*
 * Holds one private string field; its Start method does nothing.
 */
using UnityEngine;

public class MspoPushNotitcation : MonoBehaviour
{
    private string GameId = "YOUR_GAME_ID";
    void Start()
    {
    }
}
