/*
 * Holds default width and height values (426 by 320 unless changed in the inspector) behind a
 * lazily created singleton. Instance makes a persistent GameObject only if none registered in
 * Awake.
 */
using UnityEngine;

public class ResizingDefaultSizes  : MonoBehaviour {
	
	private static ResizingDefaultSizes instance=null;
	public float DefaultResolutionWidth = 426;
	public float DefaultResolutionHeight = 320;
	
	void Awake () 
	{
		instance = this;
	}
	
	public static ResizingDefaultSizes Instance
	{
		get{
			if(instance==null)
			{
				GameObject g=new GameObject();
				instance=g.AddComponent<ResizingDefaultSizes>();
				g.name="ResizingDefaultSizes";	
				DontDestroyOnLoad(g);
			}
			return instance;
		}
	}
}
