/*
 * Play mode setting of GamehandlerScript. No script names a value yet.
 */
public enum PlayModes
{
}
