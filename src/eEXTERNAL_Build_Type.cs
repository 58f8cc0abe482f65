/*
 * Build flavour: Free (with ads), Premium, and the Custom builds without shop, coins and games
 * services (CustomWithQuit also quits on back).
 */
public enum eEXTERNAL_Build_Type
{
	Free,
	Premium,
	Custom,
	CustomWithQuit
}
