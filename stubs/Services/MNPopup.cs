// Stands in for the device's native popups (MNPopup, MNRateUsPopup): Show writes the popup to the
// console and leaves it showing until the start's `popup BUTTON` command answers it.
using System;
using System.Collections.Generic;
using UnityEngine;

public class MNPopup
{
	internal static MNPopup Showing;

	string title;
	string message;
	List<KeyValuePair<string, Action>> actions = new List<KeyValuePair<string, Action>>();
	Action dismissed;

	public MNPopup(string title, string message)
	{
		this.title = title;
		this.message = message;
	}

	public void AddAction(string title, Action action)
	{
		actions.Add(new KeyValuePair<string, Action>(title, action));
	}

	public void AddDismissListener(Action listener)
	{
		dismissed += listener;
	}

	public void Show()
	{
		Debug.Log("Popup \"" + title + "\": " + message + " [" + string.Join("] [", actions.ConvertAll(a => a.Key)) + "]");
		Showing = this;
	}

	// Presses the button titled so, or dismisses the popup; then it is gone.
	internal static void Press(string button)
	{
		MNPopup popup = Showing;
		if (popup == null)
		{
			Debug.Log("No popup is showing.");
			return;
		}
		KeyValuePair<string, Action> action = popup.actions.Find(a => a.Key == button);
		if (button != "dismiss" && action.Key == null)
		{
			Debug.Log("The popup has no button " + button + ".");
			return;
		}
		Showing = null;
		(button == "dismiss" ? popup.dismissed : action.Value)?.Invoke();
	}
}

public class MNRateUsPopup : MNPopup
{
	string appUrl;
	Action rated, declined, reminded;

	public MNRateUsPopup(string title, string message, string rate, string decline, string remind) : base(title, message)
	{
		AddAction(rate, () => { Application.OpenURL(appUrl); rated?.Invoke(); });
		AddAction(decline, () => declined?.Invoke());
		AddAction(remind, () => reminded?.Invoke());
	}

	public void SetAndroidAppUrl(string url)
	{
		appUrl = url;
	}

	public void AddRateUsListener(Action listener)
	{
		rated += listener;
	}

	public void AddDeclineListener(Action listener)
	{
		declined += listener;
	}

	public void AddRemindListener(Action listener)
	{
		reminded += listener;
	}
}
