/*
 * Requests to the phone's services (ads, store, games services, quit) via ExternalInterfaceHandler.
 */
public enum eEXTERNAL_REQ_TYPE
{
	Initialize,
	Hide_Banner_Ads,
	Show_FullScreen_Ads,
	Show_Video_Ads,
	InAppNonConsumable,
	InAppConsumable,
	Send_Achievement,
	Send_Score,
	Show_Achievement,
	Show_Score,
	ApplicationQuit
}
