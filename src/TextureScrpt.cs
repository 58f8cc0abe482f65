/*
 * The tutorial overlay, switched on when a game starts from the tap-to-play button.
 */
using UnityEngine;

public class TextureScrpt : MonoBehaviour
{
}
