/*
 * Gameplay camera controller on "Main Camera", switched on and off together with that Camera.
 */
using UnityEngine;

#pragma warning disable CS8981 // the scripts name this class in lower case

public class camera : MonoBehaviour
{
}
