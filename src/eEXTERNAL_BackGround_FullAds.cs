/*
 * Whether a full-screen ad may be shown when the app comes back from the background. The menus set
 * Activate.
 */
public enum eEXTERNAL_BackGround_FullAds
{
	Deactivate,
	Activate
}
