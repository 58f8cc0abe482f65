using UnityEngine;

public class AreYouSure : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		if(Input.GetKeyDown(KeyCode.Escape))
        {
            GameMangerScript.instance.AreYouSureScreen.SetActive(false);
        }
	}

    public void YesClicked()
    {
        Application.LoadLevel("MainMenuScene");
    }
    public void NoClicked()
    {
        GameMangerScript.instance.AreYouSureScreen.SetActive(false);
    }  
}
