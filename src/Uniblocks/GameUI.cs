/*
 * In-game HUD for a Uniblocks world. It toggles the inventory panel against the save button and
 * saves the world plus the player's rounded X and Z, which BuildBreak.Start reads back. It also
 * sets ExampleInventory.HeldBlock and the selected-block sprite. Blocks below 22 can always be
 * selected, while higher ids need the "<id>lock" key set by the present reward, or a popup
 * explains how to unlock them.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Uniblocks
{
public class GameUI : MonoBehaviour
{
	bool inventory;
	public GameObject inventoryG;
	public GameObject saveButton;
	public Sprite[]blocks;
	public Button selectedBlock;
	Image myImageComponent;
	bool first = true;
	// Use this for initialization
	void Start () {
		SelectBlock (1);
		// The inventory is opened before the lock icons are searched and closed again after, since
		// GameObject.Find only finds active objects.
		Inventory ();
		for (int i = 22; i < 49; i++) {
			if (PlayerPrefs.GetInt (i.ToString () + "lock") == 1) {
				GameObject.Find (i.ToString () + "lock").SetActive (false);
			}
		}
		Inventory ();

	}
	public void savebutton(){
		GameObject.Find ("Ads").GetComponent<Ads>().ShowInterstitial (5f);
		Engine.SaveWorld ();
		// Rounded to whole numbers. BuildBreak.Start restores the position at height 50.
		PlayerPrefs.SetInt ("X", Mathf.RoundToInt (GameObject.Find ("FPTouchPlayer").transform.position.x));
		PlayerPrefs.SetInt ("Z", Mathf.RoundToInt (GameObject.Find ("FPTouchPlayer").transform.position.z));
	}
	public void Inventory(){
		if (inventory) {
			inventory = false;
			inventoryG.SetActive (false);
			saveButton.SetActive (true);
		} else {
			inventory = true;
			inventoryG.SetActive (true);
			saveButton.SetActive (false);

		}
	
	}
	public void SelectBlock (int i)
	{
		
		// Every selection, whether allowed or not, tries an interstitial with a 45-second
		// threshold.
		GameObject.Find("Ads").GetComponent<Ads>().ShowInterstitial(45f);

		if (first) {
			first = false;
		}
		// Slot 8 holds block 12 but shows sprite 8. Other slots hold their own id, for example i =
		// 5 holds block 5 and shows blocks[4].
		if (i == 8) {
			ExampleInventory.HeldBlock = 12;
			myImageComponent = selectedBlock.GetComponent<Image> ();
			myImageComponent.sprite = blocks [i - 1];
		} else if (i < 22) {
			ExampleInventory.HeldBlock = (ushort)i;
			myImageComponent = selectedBlock.GetComponent<Image> ();
			myImageComponent.sprite = blocks [i - 1];
		} else if (PlayerPrefs.GetInt (i.ToString () + "lock") == 1) {
			ExampleInventory.HeldBlock = (ushort)i;
			myImageComponent = selectedBlock.GetComponent<Image> ();
			myImageComponent.sprite = blocks [i - 1];
		} else {
			MNPopup popup = new MNPopup ("Unlock Blocks!", "Click the big red present button (top left) every 15 seconds to unlock blocks!");
			popup.AddAction ("Ok", delegate() {
				Debug.Log("Ok action callback");
			});

			popup.AddDismissListener( delegate() {
				Debug.Log("dismiss listener");
			});

			popup.Show();
		}

	}
}
}
