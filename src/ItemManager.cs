/*
 * Keeps a five-slot inventory of item buttons whose sprites name the items, saves it in
 * PlayerPrefs under item0 to item4, and opens a zoom panel with a localized description of a
 * chosen item. Start restores saved items through setItemList, which writes each one into the
 * first empty slot, and delItemList clears a slot and its key. Each button press runs
 * checkBtnItem, which moves that button through highlight, zoom and deselect, and
 * getSelectItemName lets other code read the highlighted item. visibleItemPanel hides whichever of
 * four GameManager ads are showing and remembers them, and closeItemPanel shows those same ads
 * again and resets every button.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemManager : MonoBehaviour
{
	public GameObject ItemPanel;

	public GameObject itemBackPanel;

	public GameObject ItemImagePanel;

	public Sprite[] ItemSprite;

	public GameObject[] ItemTargetPanel;

	public GameObject[] ItemListButton;

	public GameObject GameObj;

	private GameManager gameManager;

	public HintManager hintManager;

	private GameObject selectItemPanel;

	private bool isFadeIn;

	private float alfa;

	public GameObject TextBox;

	public GameObject Text;

	/// <summary>
	/// Set by visibleItemPanel when it hid the matching GameManager ad, so closeItemPanel shows
	/// again only the ads it hid itself.
	/// </summary>
	private bool itemAdfuri0;

	private bool itemAdfuri1;

	private bool itemAdfuri2;

	private bool itemAdfuri3;

	private float fadeSpeed = 0.01f;

	/// <summary>
	/// Per-slot press state, indexed like ItemListButton and strItemNum, with five entries for
	/// slots 0 to 4.
	/// </summary>
	private btnState[] StateBtn = new btnState[5];

	/// <summary>
	/// Index of the highlighted slot, or noBtn (5) when none; delItemList compares it as an int
	/// against slot indices, which 5 never equals.
	/// </summary>
	private selectBtn selectBtnNum = selectBtn.noBtn;

	/// <summary>
	/// Maps a slot index to its selectBtn value; entry 5 is noBtn.
	/// </summary>
	private selectBtn[] setBtnNum = new selectBtn[6]
	{
		selectBtn.btn00,
		selectBtn.btn01,
		selectBtn.btn02,
		selectBtn.btn03,
		selectBtn.btn04,
		selectBtn.noBtn
	};

	/// <summary>
	/// Sprite name of the highlighted button, returned by getSelectItemName; empty when nothing is
	/// highlighted.
	/// </summary>
	private string selectSpriteName = string.Empty;

	/// <summary>
	/// PlayerPrefs keys for slots 0 to 4; each stored value is the item sprite's name.
	/// </summary>
	private string[] strItemNum = new string[5] { "item0", "item1", "item2", "item3", "item4" };

	/// <summary>
	/// Press cycle of one slot: dimmed, highlighted, zoom panel open.
	/// </summary>
	public enum btnState
	{
		NO_SELECT = 0,
		SELECT = 1,
		ITEM_PANEL = 2
	}

	private enum selectBtn
	{
		btn00 = 0,
		btn01 = 1,
		btn02 = 2,
		btn03 = 3,
		btn04 = 4,
		noBtn = 5
	}

	/// <summary>
	/// Each saved key is deleted before setItemList writes the item again, so items are repacked in
	/// key order: with item0 and item2 saved and item1 missing, and slots starting without sprites,
	/// they land in slots 0 and 1. A name that matches no sprite in ItemSprite is dropped.
	/// Item_LastKey_00 is then removed from the list on every load.
	/// </summary>
	private void Start()
	{
		gameManager = GameObj.GetComponent<GameManager>();
		for (int i = 0; i < ItemListButton.Length; i++)
		{
			ItemListButton[i].SetActive(false);
		}
		for (int j = 0; j < strItemNum.Length; j++)
		{
			if (PlayerPrefs.GetString(strItemNum[j], string.Empty) != string.Empty)
			{
				string targetStr = PlayerPrefs.GetString(strItemNum[j]);
				PlayerPrefs.DeleteKey(strItemNum[j]);
				setItemList(targetStr);
			}
		}
		delItemList("Item_LastKey_00");
	}

	/// <summary>
	/// Example on slot 2: the first press highlights it and dims the previous highlight, the second
	/// opens its zoom panel, and the third closes the panel and clears the selection.
	/// </summary>
	private void checkBtnItem(int btnNum)
	{
		switch (StateBtn[btnNum])
		{
		case btnState.NO_SELECT:
			if (selectBtnNum != selectBtn.noBtn)
			{
				// Only one slot is highlighted at a time, so the previous one goes back to
				// NO_SELECT and is dimmed.
				StateBtn[(int)selectBtnNum] = btnState.NO_SELECT;
				ItemListButton[(int)selectBtnNum].GetComponent<Image>().color = new Color(255f, 255f, 255f, 0.4f);
			}
			StateBtn[btnNum] = btnState.SELECT;
			ItemListButton[btnNum].GetComponent<Image>().color = new Color(255f, 255f, 255f, 1f);
			selectSpriteName = ItemListButton[btnNum].GetComponent<Image>().sprite.name;
			selectBtnNum = setBtnNum[btnNum];
			break;
		case btnState.SELECT:
			// closeItemPanel runs first so any open panel and its ad bookkeeping are reset. It
			// also sets every slot to NO_SELECT and empties selectSpriteName, so the state
			// assignment must come after it or it would be overwritten.
			closeItemPanel();
			visibleItemPanel(ItemListButton[btnNum].GetComponent<Image>().sprite.name);
			StateBtn[btnNum] = btnState.ITEM_PANEL;
			break;
		case btnState.ITEM_PANEL:
			closeItemPanel();
			// selectBtnNum is cleared here but not by closeItemPanel, so closing through
			// pushCloseBtn leaves it pointing at the last slot.
			StateBtn[btnNum] = btnState.NO_SELECT;
			selectBtnNum = selectBtn.noBtn;
			break;
		}
	}

	public void pushItemBtn00()
	{
		checkBtnItem(0);
	}

	public void pushItemBtn01()
	{
		checkBtnItem(1);
	}

	public void pushItemBtn02()
	{
		checkBtnItem(2);
	}

	public void pushItemBtn03()
	{
		checkBtnItem(3);
	}

	public void pushItemBtn04()
	{
		checkBtnItem(4);
	}

	/// <summary>
	/// Only the first slot without a sprite is examined, because the outer break runs whether or
	/// not a sprite matched. An unknown name therefore adds nothing, and a call with all five slots
	/// filled does nothing. On a match the slot is shown dimmed, set to NO_SELECT and saved under
	/// its own key at once.
	/// </summary>
	public void setItemList(string targetStr)
	{
		for (int i = 0; i < ItemListButton.Length; i++)
		{
			if (ItemListButton[i].GetComponent<Image>().sprite != null)
			{
				continue;
			}
			for (int j = 0; j < ItemSprite.Length; j++)
			{
				if (ItemSprite[j].name == targetStr)
				{
					Resources.UnloadUnusedAssets();
					StateBtn[i] = btnState.NO_SELECT;
					ItemListButton[i].SetActive(true);
					ItemListButton[i].GetComponent<Image>().sprite = ItemSprite[j];
					ItemListButton[i].GetComponent<Image>().color = new Color(255f, 255f, 255f, 0.4f);
					PlayerPrefs.SetString(strItemNum[i], targetStr);
					PlayerPrefs.Save();
					break;
				}
			}
			break;
		}
	}

	/// <summary>
	/// Each of the four ads that GameManager reports as showing is hidden and its flag there
	/// cleared, and the hide is recorded locally for closeItemPanel. Outside Japanese the ad is
	/// hidden with hideNative, and in Japanese with AdfurikunUtility and the ad from the matching
	/// getAd call.
	/// </summary>
	public void visibleItemPanel(string targetStr)
	{
		ItemPanel.SetActive(true);
		itemBackPanel.SetActive(true);
		if (gameManager.getNowAdfuri00())
		{
			itemAdfuri0 = true;
			gameManager.setNowAdfuri00(false);
			if (Application.systemLanguage != SystemLanguage.Japanese)
			{
				gameManager.hideNative();
			}
			else
			{
				AdfurikunUtility.instance.hideCustomSizeAd(gameManager.getAd0());
			}
		}
		if (gameManager.getNowAdfuri01())
		{
			itemAdfuri1 = true;
			gameManager.setNowAdfuri01(false);
			if (Application.systemLanguage != SystemLanguage.Japanese)
			{
				gameManager.hideNative();
			}
			else
			{
				AdfurikunUtility.instance.hideCustomSizeAd(gameManager.getAd1());
			}
		}
		if (gameManager.getNowAdfuri2())
		{
			itemAdfuri2 = true;
			gameManager.setNowAdfuri2(false);
			if (Application.systemLanguage != SystemLanguage.Japanese)
			{
				gameManager.hideNative();
			}
			else
			{
				AdfurikunUtility.instance.hideCustomSizeAd(gameManager.getAd2());
			}
		}
		if (gameManager.getNowAdfuri3())
		{
			itemAdfuri3 = true;
			gameManager.setNowAdfuri3(false);
			if (Application.systemLanguage != SystemLanguage.Japanese)
			{
				gameManager.hideNative();
			}
			else
			{
				AdfurikunUtility.instance.hideCustomSizeAd(gameManager.getAd3());
			}
		}
		// Only the first panel whose GameObject name equals the sprite name is shown, and if none
		// matches, the text box stays hidden. When called after closeItemPanel, as checkBtnItem
		// does, a name with no case below leaves the text empty.
		for (int i = 0; i < ItemTargetPanel.Length; i++)
		{
			if (ItemTargetPanel[i].name != targetStr)
			{
				continue;
			}
			ItemTargetPanel[i].SetActive(true);
			selectItemPanel = ItemTargetPanel[i];
			TextBox.SetActive(true);
			if (Application.systemLanguage == SystemLanguage.Japanese)
			{
				switch (targetStr)
				{
				case "Item_Button_00":
					Text.GetComponent<Text>().text = "ボタンだ。";
					break;
				case "Item_Coin_00":
					Text.GetComponent<Text>().text = "コインだ。";
					break;
				case "Item_Cookie_00":
					Text.GetComponent<Text>().text = "クッキーだ。";
					break;
				case "Item_CutMaterial_00":
					Text.GetComponent<Text>().text = "型で抜いた生地だ。";
					break;
				case "Item_Cutter_00":
					Text.GetComponent<Text>().text = "型だ。";
					break;
				case "Item_DoorLever_00":
					Text.GetComponent<Text>().text = "ドアレバーだ。";
					break;
				case "Item_ExtraItem_00":
					Text.GetComponent<Text>().text = "手鏡だ。";
					break;
				case "Item_ExtraItem_01":
					Text.GetComponent<Text>().text = "手鏡だ。";
					break;
				case "Item_ExtraItem_02":
					Text.GetComponent<Text>().text = "手鏡だ。";
					break;
				case "Item_ExtraItem_03":
					Text.GetComponent<Text>().text = "手鏡だ。";
					break;
				case "Item_ExtraItem_04":
					Text.GetComponent<Text>().text = "手鏡だ。";
					break;
				case "Item_GardenKey_00":
					Text.GetComponent<Text>().text = "どこかの鍵だ。";
					break;
				case "Item_Hammer_00":
					Text.GetComponent<Text>().text = "ハンマーだ。";
					break;
				case "Item_Handle_00":
					Text.GetComponent<Text>().text = "ハンドルだ。";
					break;
				case "Item_LastKey_00":
					Text.GetComponent<Text>().text = "どこかの鍵だ。";
					break;
				case "Item_Lemon_00":
					Text.GetComponent<Text>().text = "レモンだ。";
					break;
				case "Item_Match_00":
					Text.GetComponent<Text>().text = "マッチだ。";
					break;
				case "Item_Material_00":
					Text.GetComponent<Text>().text = "生地だ。";
					break;
				case "Item_Plate_00":
					Text.GetComponent<Text>().text = "金属の板だ。";
					break;
				case "Item_Seed_00":
					Text.GetComponent<Text>().text = "ハーブの種だ。";
					break;
				case "Item_SmallKey_00":
					Text.GetComponent<Text>().text = "小さな鍵だ。";
					break;
				case "Item_Soap_00":
					Text.GetComponent<Text>().text = "石鹸だ。";
					break;
				case "Item_Spray_00":
					Text.GetComponent<Text>().text = "水の入った霧吹きだ。";
					break;
				case "Item_Spray_01":
					Text.GetComponent<Text>().text = "水の入った霧吹きだ。";
					break;
				case "Item_Spray_02":
					Text.GetComponent<Text>().text = "水の入っていない霧吹きだ。";
					break;
				case "Item_TeaPot_00":
					Text.GetComponent<Text>().text = "ハーブの入ったティーポットだ。";
					break;
				case "Item_TeaPot_01":
					Text.GetComponent<Text>().text = "ハーブティの入ったティーポットだ。";
					break;
				}
			}
			else
			{
				switch (targetStr)
				{
				case "Item_Button_00":
					Text.GetComponent<Text>().text = "It is a button.";
					break;
				case "Item_Coin_00":
					Text.GetComponent<Text>().text = "It is a coin.";
					break;
				case "Item_Cookie_00":
					Text.GetComponent<Text>().text = "It's cookie.";
					break;
				case "Item_CutMaterial_00":
					Text.GetComponent<Text>().text = "It is a fabric pulled out with a mold.";
					break;
				case "Item_Cutter_00":
					Text.GetComponent<Text>().text = "It is a mold.";
					break;
				case "Item_DoorLever_00":
					Text.GetComponent<Text>().text = "It's a door lever.";
					break;
				case "Item_ExtraItem_00":
					Text.GetComponent<Text>().text = "It is a hand mirror.";
					break;
				case "Item_ExtraItem_01":
					Text.GetComponent<Text>().text = "It is a hand mirror.";
					break;
				case "Item_ExtraItem_02":
					Text.GetComponent<Text>().text = "It is a hand mirror.";
					break;
				case "Item_ExtraItem_03":
					Text.GetComponent<Text>().text = "It is a hand mirror.";
					break;
				case "Item_ExtraItem_04":
					Text.GetComponent<Text>().text = "It is a hand mirror.";
					break;
				case "Item_GardenKey_00":
					Text.GetComponent<Text>().text = "It's a key somewhere.";
					break;
				case "Item_Hammer_00":
					Text.GetComponent<Text>().text = "It's a hammer.";
					break;
				case "Item_Handle_00":
					Text.GetComponent<Text>().text = "It's a handle.";
					break;
				case "Item_LastKey_00":
					Text.GetComponent<Text>().text = "It's a key somewhere.";
					break;
				case "Item_Lemon_00":
					Text.GetComponent<Text>().text = "It's lemon.";
					break;
				case "Item_Match_00":
					Text.GetComponent<Text>().text = "It's a match.";
					break;
				case "Item_Material_00":
					Text.GetComponent<Text>().text = "It is a fabric of something.";
					break;
				case "Item_Plate_00":
					Text.GetComponent<Text>().text = "It is a metal plate.";
					break;
				case "Item_Seed_00":
					Text.GetComponent<Text>().text = "It is a herbal seed.";
					break;
				case "Item_SmallKey_00":
					Text.GetComponent<Text>().text = "It's a small key.";
					break;
				case "Item_Soap_00":
					Text.GetComponent<Text>().text = "It is a soap.";
					break;
				case "Item_Spray_00":
					Text.GetComponent<Text>().text = "It's a spray of water.";
					break;
				case "Item_Spray_01":
					Text.GetComponent<Text>().text = "It's a spray of water.";
					break;
				case "Item_Spray_02":
					Text.GetComponent<Text>().text = "It is a misty water without water.";
					break;
				case "Item_TeaPot_00":
					Text.GetComponent<Text>().text = "It is a teapot with herbs.";
					break;
				case "Item_TeaPot_01":
					Text.GetComponent<Text>().text = "It is a teapot with herb tea.";
					break;
				}
			}
			break;
		}
	}

	public void pushCloseBtn()
	{
		SoundManager.Instance.PlaymoveAudio();
		closeItemPanel();
	}

	/// <summary>
	/// Restores only the ads that visibleItemPanel hid, setting their GameManager flags back, with
	/// showNative taking the ad's index 0 to 3. It then clears the zoom image and text, hides every
	/// target panel and resets all slots to dimmed NO_SELECT, and it behaves the same when no panel
	/// is open.
	/// </summary>
	public void closeItemPanel()
	{
		if (itemAdfuri0)
		{
			itemAdfuri0 = false;
			gameManager.setNowAdfuri00(true);
			if (Application.systemLanguage != SystemLanguage.Japanese)
			{
				gameManager.showNative(0);
			}
			else
			{
				AdfurikunUtility.instance.showCustomSizeAd(gameManager.getAd0());
			}
		}
		if (itemAdfuri1)
		{
			itemAdfuri1 = false;
			gameManager.setNowAdfuri01(true);
			if (Application.systemLanguage != SystemLanguage.Japanese)
			{
				gameManager.showNative(1);
			}
			else
			{
				AdfurikunUtility.instance.showCustomSizeAd(gameManager.getAd1());
			}
		}
		if (itemAdfuri2)
		{
			itemAdfuri2 = false;
			gameManager.setNowAdfuri2(true);
			if (Application.systemLanguage != SystemLanguage.Japanese)
			{
				gameManager.showNative(2);
			}
			else
			{
				AdfurikunUtility.instance.showCustomSizeAd(gameManager.getAd2());
			}
		}
		if (itemAdfuri3)
		{
			itemAdfuri3 = false;
			gameManager.setNowAdfuri3(true);
			if (Application.systemLanguage != SystemLanguage.Japanese)
			{
				gameManager.showNative(3);
			}
			else
			{
				AdfurikunUtility.instance.showCustomSizeAd(gameManager.getAd3());
			}
		}
		ItemImagePanel.GetComponent<Image>().sprite = null;
		ItemPanel.SetActive(false);
		itemBackPanel.SetActive(false);
		Text.GetComponent<Text>().text = string.Empty;
		TextBox.SetActive(false);
		selectItemPanel = null;
		for (int i = 0; i < ItemTargetPanel.Length; i++)
		{
			ItemTargetPanel[i].SetActive(false);
		}
		for (int j = 0; j < ItemListButton.Length; j++)
		{
			StateBtn[j] = btnState.NO_SELECT;
			ItemListButton[j].GetComponent<Image>().color = new Color(255f, 255f, 255f, 0.4f);
			selectSpriteName = string.Empty;
		}
	}

	/// <summary>
	/// Removes only the first slot whose sprite has this name. Later slots are not shifted, and the
	/// next setItemList fills the gap. Deleting the slot's key keeps the item from being restored
	/// on the next Start. The selection is cleared only when the removed slot is the highlighted
	/// one.
	/// </summary>
	public void delItemList(string targetName)
	{
		for (int i = 0; i < ItemListButton.Length; i++)
		{
			if (ItemListButton[i].GetComponent<Image>().sprite != null && ItemListButton[i].GetComponent<Image>().sprite.name == targetName)
			{
				ItemListButton[i].SetActive(false);
				ItemListButton[i].GetComponent<Image>().sprite = null;
				ItemListButton[i].GetComponent<Image>().color = new Color(255f, 255f, 255f, 0.4f);
				if (i == (int)selectBtnNum)
				{
					selectSpriteName = string.Empty;
					selectBtnNum = selectBtn.noBtn;
				}
				PlayerPrefs.SetString(strItemNum[i], string.Empty);
				PlayerPrefs.DeleteKey(strItemNum[i]);
				break;
			}
		}
	}

	/// <summary>
	/// Linear search by sprite name that returns null when no sprite matches.
	/// </summary>
	private Sprite getSprite(string tarSpriteName)
	{
		Sprite result = null;
		for (int i = 0; i < ItemSprite.Length; i++)
		{
			if (ItemSprite[i].name == tarSpriteName)
			{
				result = ItemSprite[i];
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Empty while nothing is highlighted, and also while a zoom panel is open, because
	/// closeItemPanel clears it before the panel opens.
	/// </summary>
	public string getSelectItemName()
	{
		return selectSpriteName;
	}

	/// <summary>
	/// Compares position by position over the length of checkTarArray, so checkAnsArray must be at
	/// least that long and any extra entries are ignored. {1,2,3} against {1,2,4} gives false.
	/// </summary>
	private bool checkArrayNum(int[] checkTarArray, int[] checkAnsArray)
	{
		int index = 0;
		bool result = true;
		foreach (int value in checkTarArray)
		{
			if (value != checkAnsArray[index])
			{
				result = false;
			}
			index++;
		}
		return result;
	}

	/// <summary>
	/// A missing key reads as 0, so it gives false.
	/// </summary>
	private bool getBoolCheck(string strBoolName)
	{
		if (PlayerPrefs.GetInt(strBoolName) == 1)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Stores 1 or 0 without calling PlayerPrefs.Save.
	/// </summary>
	private void setBoolCheck(string strBoolName, bool isTar)
	{
		if (isTar)
		{
			PlayerPrefs.SetInt(strBoolName, 1);
		}
		else
		{
			PlayerPrefs.SetInt(strBoolName, 0);
		}
	}

	/// <summary>
	/// Public twin of getBoolCheck with the same 1-means-true encoding.
	/// </summary>
	public bool getBoolCheck1(string strBoolName)
	{
		if (PlayerPrefs.GetInt(strBoolName) == 1)
		{
			return true;
		}
		return false;
	}

	public void setBoolCheck1(string strBoolName, bool isTar)
	{
		if (isTar)
		{
			PlayerPrefs.SetInt(strBoolName, 1);
		}
		else
		{
			PlayerPrefs.SetInt(strBoolName, 0);
		}
	}
}
