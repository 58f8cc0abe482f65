/*
 * Bridge to the phone's services (ads, in-app store, achievements and scores, quit). SendRequest
 * passes a request to the device and hands the answer ("true" or "false") to the callback, if one
 * is given. BuildType is the build flavour chosen in the inspector. Like QualityManager, Instance
 * builds a persistent GameObject only if no component has registered itself in Awake.
 */
using UnityEngine;

public class ExternalInterfaceHandler : MonoBehaviour
{
	public delegate void ReceivedCallBack(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus);

	public static ExternalInterfaceHandler instance;

	public eEXTERNAL_Build_Type BuildType;
	public eEXTERNAL_BackGround_FullAds ExternalBackGroundAds;

	void Awake()
	{
		instance = this;
	}

	public static ExternalInterfaceHandler Instance
	{
		get{
			if(instance==null)
			{
				GameObject g=new GameObject();
				instance=g.AddComponent<ExternalInterfaceHandler>();
				g.name="ExternalInterfaceHandler";
				DontDestroyOnLoad(g);
			}
			return instance;
		}
	}

	public void SendRequest(eEXTERNAL_REQ_TYPE type, string id = "", ReceivedCallBack callback = null)
	{
		string status = DeviceServices.Request(type.ToString(), id);
		if(callback != null)
		{
			callback(type, id, status);
		}
	}
}
