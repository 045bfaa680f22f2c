/*
 * Finds its scene instance on first access and logs an error if there is none. It answers two
 * checks by comparing an item name with one fixed name each.
 */
using UnityEngine;

public class MysteryManager : MonoBehaviour
{
	private static MysteryManager instance;

	public static MysteryManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = (MysteryManager)Object.FindObjectOfType(typeof(MysteryManager));
				if (instance == null)
				{
					Debug.LogError("MysteryManager Instance Error");
				}
			}
			return instance;
		}
	}

	public bool isZoom_Door_00(string itemName)
	{
		return itemName == "Item_DoorKey_00";
	}

	public bool isZoom_Machine_00_Shine(string itemName)
	{
		return itemName == "Item_Mugcup_01";
	}
}
