/*
 * Menu background camera on "CameraRotation", switched on in the menus and off during play,
 * together with that Camera.
 */
using UnityEngine;

public class CameraRotation : MonoBehaviour
{
}
