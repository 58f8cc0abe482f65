/*
 * Sets up a text field at startup. It picks fonts for the shared GUISkin by screen height,
 * registers itself as the static instance, and preloads textFieldValue from GuiEventManager's
 * player when isFullname, isAge or isNation is set.
 */
using UnityEngine;
using System.Text;

public class TextField : MonoBehaviour 
{
public  GUISkin myskin;
public bool numberOnly;
public bool stringOnly;
public bool numberorStringOnly;
public StringBuilder textFieldTemp;
public Rect Pos;
public int maxLetter;

public string textFieldValue = string.Empty;
public bool isFullname = false;
public bool isName = false;
public bool isAge = false;
public bool isNation = false; 
public bool isStart = false;
public static TextField instance;

public Font ipadFont;
public Font ipodFont;
public Font ipad3Font;

public void Start()
{
    // Height bands: below 480 and 1001 to 1200 keep the skin's fonts; 480 to 720 use ipodFont; 721
    // to 1000 use ipadFont; above 1200 set ipad3Font on both the text field and the label.
    if(Screen.height < 480)
    {
        // Iphone
        // No changes
    }
    else if(Screen.height >= 480 & Screen.height <= 600)
    {
        // Old Iphone
        myskin.textField.font = ipodFont;
    }
    else if( Screen.height > 600 &  Screen.height <= 720)
    {
        // Ipod 5th generation in horizontal mode
        myskin.textField.font = ipodFont;
    }
    else if( Screen.height > 720 & Screen.height <= 1000) 
    {   
        // nexus 7   
        myskin.textField.font = ipadFont;
    }
    else if( Screen.height > 1000 & Screen.height <= 1200)

    {   
        // Ipad 2
        // No changes
    }
    else
    {
        // IPad3 and larger
        myskin.textField.font = ipad3Font;
        myskin.label.font = ipad3Font;
    }


    // With several TextField objects, the last Start to run holds this static reference.
    instance = this;
	if(isFullname)
	{
        // Called just before FullName is copied; only the full-name field triggers it.
        DataHandler.instance.DataFromDevice(true);
		textFieldValue=GuiEventManager.instance.player.FullName;
	}
    if (isAge)
	{ 
		textFieldValue=GuiEventManager.instance.player.Age;
	}
    if (isNation)
	{ 
		textFieldValue=GuiEventManager.instance.player.nationality;
	}
}
}
