/*
 * An item of a screen that can be selected. Screens tell items apart by name, which is the name of
 * the item's GameObject (e.g. "1_BackBtn").
 */
using UnityEngine;

public class GUIItem : MonoBehaviour
{
}
