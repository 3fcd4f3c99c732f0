/*
 * Shows bTouch queries for one button key. Each enabled flag tests a different event, writes the
 * result to guitext and puts the call's name in guitextInfo. StateMode chooses between the
 * state-based calls and the plain ones.
 */
using UnityEngine;

public class bTouchButtonGUITextureExample : MonoBehaviour 
{
public string buttonkey;
public bool isTouchDown;
public bool isTouch;
public bool isTouchUp;
public bool isTouchUp2;
public bool isDoubleTouch;
public GUIText guitext;
public GUIText guitextInfo;
public bool StateMode;


	void Update()
	{
		if (isTouchDown)
		{
			if(bTouch.GetTouchDown(buttonkey))
			{
			// The random number makes each new event change the text visibly.
			guitext.text = "Touch Down \n" + Random.Range(0,100);
			guitextInfo.text = "bTouch.GetTouchDown(" + buttonkey + ")";
			}
		}
		
		if (isTouch)
		{
			if (StateMode)
			{
				if(bTouch.GetTouchState(buttonkey))
				{
				// Hold time is shown with two decimals, so 1.2345 shows as "1.23".
				guitext.text = "Touching \n"+bTouch.GetHoldTimeState(buttonkey).ToString("f2");
				guitextInfo.text = "bTouch.GetTouchState(" + buttonkey + ")";
				}
				// This is checked after the touching check, so on a frame where both are true the
				// touch-up text wins.
				if (bTouch.GetTouchUpState(buttonkey))
				{
				guitext.text = "Touch Me";
				guitextInfo.text = "bTouch.GetTouchUpState(" + buttonkey + ")";
				}
			}
			else
			{
				if (bTouch.GetTouch(buttonkey))
				{
				guitext.text = "Touching \n"+bTouch.GetHoldTime(buttonkey).ToString("f2");
				guitextInfo.text = "bTouch.GetTouch(" + buttonkey + ")";
				}
				if (bTouch.GetTouchUp(buttonkey))
				{
				guitext.text = "Touch Me";
				guitextInfo.text = "bTouch.GetTouchUp(" + buttonkey + ")";
				}
			}
		}
		
		// This can react to the same touch-up as the block above, and its text overwrites that
		// block's text.
		if (isTouchUp)
		{
			if (StateMode)
			{
				if (bTouch.GetTouchUpState(buttonkey))
				{
				guitext.text = "Touch Up \n" +Random.Range(0,100);
				guitextInfo.text = "bTouch.GetTouchUpState(" + buttonkey + ")";
				}
			}
			else
			{
				if (bTouch.GetTouchUp(buttonkey))
				{
				guitext.text = "Touch Up \n" +Random.Range(0,100);
				guitextInfo.text = "bTouch.GetTouchUp(" + buttonkey + ")";
				}
			}
		}
		
		if (isTouchUp2)
		{
			// GetTouchUpState2 is used whatever StateMode is.
			if (bTouch.GetTouchUpState2(buttonkey))
			{
			guitext.text = "Touch Up 2 \n" +Random.Range(0,100);
			guitextInfo.text = "bTouch.GetTouchUpState2(" + buttonkey + ")";
			}
		}
		
		// Checked last, so a double touch overwrites any text set earlier in the same frame.
		if (isDoubleTouch)
		{
			if(bTouch.GetDoubleTouch(buttonkey))
			{
				guitext.text = "Double Touch \n" +Random.Range(0,100);
				guitextInfo.text = "bTouch.GetDoubleTouch(" + buttonkey + ")";
			}
		}
	}
}
