/*
 * Hides banner ads and resets BeginingGame, then half a second later requests initialization and
 * loads Football_Stadium.
 */
using UnityEngine;

public class LoadingScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads);
        Invoke("LoadGamePlay", 0.5f);	
        PlayerPrefs.SetInt("BeginingGame", 0);
	}

	private void LoadGamePlay()
	{
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Initialize);
		Application.LoadLevel ("Football_Stadium");
	}

    /// <summary>
    /// Ignores its arguments and schedules the same delayed load.
    /// </summary>
    void SignInCallBack(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
    {
        Invoke("LoadGamePlay", 0.5f);	
    }
}
