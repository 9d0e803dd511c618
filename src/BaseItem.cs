/*
 * A purchasable item with a price and currency type, whose locked state is kept in PlayerPrefs
 * under the key id + "_" + itemName rather than in a field.
 */
using UnityEngine;

public class BaseItem
{
	public enum CurrencyType
	{
		Default = 0,
		XP = 1,
		Coins = 2,
		Gems = 3
	}
	
	
	public bool isLocked 
	{
		get
		{
			return PlayerPrefs.GetString(id + "_" + itemName, "True").CompareTo("True") == 0;
		}
		set
		{
			// A missing key reads as locked, and once "False" is stored, setting true writes
			// nothing, so an unlocked item stays unlocked.
			bool _lock = PlayerPrefs.GetString(id + "_" + itemName, "True").CompareTo("True") == 0;
			if(value && _lock)
			{
				PlayerPrefs.SetString(id + "_" + itemName, "True");
			}
			else if(!value)
			{
				PlayerPrefs.SetString(id + "_" + itemName, "False");
			}
		}
	}

	public string id;
	public string itemName;
	public CurrencyType currencyType;
	public float price;

	
	public BaseItem()
	{
	}
	
	public BaseItem(string id, string itemName, CurrencyType currencyType, float price, bool isLocked)
	{
		this.id = id;
		this.itemName = itemName;
		this.currencyType = currencyType;
		this.price = price;
		// Assigned last because the PlayerPrefs key is built from id and itemName.
		this.isLocked = isLocked;
	}
}
