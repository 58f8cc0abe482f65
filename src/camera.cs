/*
 * Gameplay camera controller on "Main Camera", switched on and off together with that Camera.
 */
using UnityEngine;

public class camera : MonoBehaviour
{
}
