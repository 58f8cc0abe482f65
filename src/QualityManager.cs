/*
 * Caps the frame rate at 60 when it starts. It also offers a lazily created singleton: Instance
 * builds a persistent GameObject only if no component has registered itself in Awake.
 */
using UnityEngine;

public class QualityManager  : MonoBehaviour{
	
	public static QualityManager instance;
	
	void Awake ()
	{
		instance = this;
		instance.enabled = true;
	}	
	void Start ()
	{
		Application.targetFrameRate = 60;
	}

	public static QualityManager Instance
	{
		get{
			if(instance==null)
			{
				GameObject g=new GameObject();
				instance=g.AddComponent<QualityManager>();
				g.name="QualityManager";	
				DontDestroyOnLoad(g);
			}
			return instance;
		}
	}
	void  SetQuality ( int  index  )
	{
	}
}
