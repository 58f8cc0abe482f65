/*
 * Kick input state: None while paused, Ildle when waiting for the next flick.
 */
public enum eFLICK_STATUS
{
	None,
	Ildle
}
