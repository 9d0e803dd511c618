/*
 * Builds the item catalogues for six item categories and a character list, each as a new
 * string-keyed dictionary of BaseItem entries filled from literal values. Every method has the
 * same shape: create an empty dictionary, add one entry per item, and return it. Nothing is cached
 * or stored in static state, so each call allocates a fresh dictionary with fresh BaseItem
 * objects, and changes a caller makes to one result never reach another caller. The class only
 * reads constants, so calls can happen in any order.
 */
using UnityEngine;
using System.Collections.Generic;

public static class DataProvider
{

    #region  Dress Data
    /// <summary>
    /// Returns twelve entries keyed "0" to "11". Each key matches the first constructor argument,
    /// so looking up an item by its key gives an object carrying that same string.
    /// </summary>
    public static Dictionary<string, BaseItem> GetDressDictionary()
    {
        // A new dictionary per call, so callers may add, remove or edit entries without touching
        // later results.
        var dict = new Dictionary<string, BaseItem>();
        // Dictionary.Add throws ArgumentException on a repeated key, so when extending this list
        // each new key must be unused. The float argument is 0f and the currency is Default for
        // every entry here.
        dict.Add("0", new BaseItem("0", "Dress", BaseItem.CurrencyType.Default, 0f, false));
        dict.Add("1", new BaseItem("1", "Dress", BaseItem.CurrencyType.Default, 0f, false));
        dict.Add("2", new BaseItem("2", "Dress", BaseItem.CurrencyType.Default, 0f, false));
        // The last argument changes from false to true here. Keys "0" to "2" get false and keys
        // "3" to "11" get true. The same split is used in all six twelve-item methods.
        dict.Add("3", new BaseItem("3", "Dress", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("4", new BaseItem("4", "Dress", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("5", new BaseItem("5", "Dress", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("6", new BaseItem("6", "Dress", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("7", new BaseItem("7", "Dress", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("8", new BaseItem("8", "Dress", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("9", new BaseItem("9", "Dress", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("10", new BaseItem("10", "Dress", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("11", new BaseItem("11", "Dress", BaseItem.CurrencyType.Default, 0f, true));
        // The caller receives the only reference to this dictionary.
        return dict;
    }
    #endregion

    #region  Hairs Data
    /// <summary>
    /// Same layout as the dress list: twelve entries keyed "0" to "11", with the category string
    /// "Hairs".
    /// </summary>
    public static Dictionary<string, BaseItem> GetHairsDictionary()
    {
        var dict = new Dictionary<string, BaseItem>();
        dict.Add("0", new BaseItem("0", "Hairs", BaseItem.CurrencyType.Default, 0f, false));
        dict.Add("1", new BaseItem("1", "Hairs", BaseItem.CurrencyType.Default, 0f, false));
        dict.Add("2", new BaseItem("2", "Hairs", BaseItem.CurrencyType.Default, 0f, false));
        dict.Add("3", new BaseItem("3", "Hairs", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("4", new BaseItem("4", "Hairs", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("5", new BaseItem("5", "Hairs", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("6", new BaseItem("6", "Hairs", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("7", new BaseItem("7", "Hairs", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("8", new BaseItem("8", "Hairs", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("9", new BaseItem("9", "Hairs", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("10", new BaseItem("10", "Hairs", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("11", new BaseItem("11", "Hairs", BaseItem.CurrencyType.Default, 0f, true));
        return dict;
    }
    #endregion

    #region  Shoes Data
    /// <summary>
    /// Twelve entries with the category string "Shoes", keyed and flagged the same way as the other
    /// item lists.
    /// </summary>
    public static Dictionary<string, BaseItem> GetShoesDictionary()
    {
        var dict = new Dictionary<string, BaseItem>();
        dict.Add("0", new BaseItem("0", "Shoes", BaseItem.CurrencyType.Default, 0f, false));
        dict.Add("1", new BaseItem("1", "Shoes", BaseItem.CurrencyType.Default, 0f, false));
        dict.Add("2", new BaseItem("2", "Shoes", BaseItem.CurrencyType.Default, 0f, false));
        dict.Add("3", new BaseItem("3", "Shoes", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("4", new BaseItem("4", "Shoes", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("5", new BaseItem("5", "Shoes", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("6", new BaseItem("6", "Shoes", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("7", new BaseItem("7", "Shoes", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("8", new BaseItem("8", "Shoes", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("9", new BaseItem("9", "Shoes", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("10", new BaseItem("10", "Shoes", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("11", new BaseItem("11", "Shoes", BaseItem.CurrencyType.Default, 0f, true));
        return dict;
    }
    #endregion

    #region  Glasses Data
    /// <summary>
    /// Twelve entries with the category string "Glasses", using the same false/true split at key
    /// "3".
    /// </summary>
    public static Dictionary<string, BaseItem> GetGlassesDictionary()
    {
        var dict = new Dictionary<string, BaseItem>();
        dict.Add("0", new BaseItem("0", "Glasses", BaseItem.CurrencyType.Default, 0f, false));
        dict.Add("1", new BaseItem("1", "Glasses", BaseItem.CurrencyType.Default, 0f, false));
        dict.Add("2", new BaseItem("2", "Glasses", BaseItem.CurrencyType.Default, 0f, false));
        dict.Add("3", new BaseItem("3", "Glasses", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("4", new BaseItem("4", "Glasses", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("5", new BaseItem("5", "Glasses", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("6", new BaseItem("6", "Glasses", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("7", new BaseItem("7", "Glasses", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("8", new BaseItem("8", "Glasses", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("9", new BaseItem("9", "Glasses", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("10", new BaseItem("10", "Glasses", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("11", new BaseItem("11", "Glasses", BaseItem.CurrencyType.Default, 0f, true));
        return dict;
    }
    #endregion

    #region  Necless Data
    /// <summary>
    /// The method and region use the name as it stands, but the category string passed to every
    /// entry is "Necklace".
    /// </summary>
    public static Dictionary<string, BaseItem> GetNecklessDictionary()
    {
        var dict = new Dictionary<string, BaseItem>();
        // A lookup by "Necklace" as a key finds nothing, because the keys are the numeric strings.
        dict.Add("0", new BaseItem("0", "Necklace", BaseItem.CurrencyType.Default, 0f, false));
        dict.Add("1", new BaseItem("1", "Necklace", BaseItem.CurrencyType.Default, 0f, false));
        dict.Add("2", new BaseItem("2", "Necklace", BaseItem.CurrencyType.Default, 0f, false));
        dict.Add("3", new BaseItem("3", "Necklace", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("4", new BaseItem("4", "Necklace", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("5", new BaseItem("5", "Necklace", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("6", new BaseItem("6", "Necklace", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("7", new BaseItem("7", "Necklace", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("8", new BaseItem("8", "Necklace", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("9", new BaseItem("9", "Necklace", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("10", new BaseItem("10", "Necklace", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("11", new BaseItem("11", "Necklace", BaseItem.CurrencyType.Default, 0f, true));
        return dict;
    }
    #endregion

    #region HandBags Data
    /// <summary>
    /// Twelve entries with the category string "HandBags", built the same way as the other item
    /// lists.
    /// </summary>
    public static Dictionary<string, BaseItem> GetHandBagsDictionary()
    {
        var dict = new Dictionary<string, BaseItem>();
        dict.Add("0", new BaseItem("0", "HandBags", BaseItem.CurrencyType.Default, 0f, false));
        dict.Add("1", new BaseItem("1", "HandBags", BaseItem.CurrencyType.Default, 0f, false));
        dict.Add("2", new BaseItem("2", "HandBags", BaseItem.CurrencyType.Default, 0f, false));
        dict.Add("3", new BaseItem("3", "HandBags", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("4", new BaseItem("4", "HandBags", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("5", new BaseItem("5", "HandBags", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("6", new BaseItem("6", "HandBags", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("7", new BaseItem("7", "HandBags", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("8", new BaseItem("8", "HandBags", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("9", new BaseItem("9", "HandBags", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("10", new BaseItem("10", "HandBags", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("11", new BaseItem("11", "HandBags", BaseItem.CurrencyType.Default, 0f, true));
        return dict;
    }
    #endregion

    #region Charcters Data
    /// <summary>
    /// Returns only three entries, keyed "0" to "2". Unlike the item lists, the second argument is
    /// different for each entry.
    /// </summary>
    public static Dictionary<string, BaseItem> GetCharctersDictionary()
    {
        var dict = new Dictionary<string, BaseItem>();
        // Key "0" pairs with "Character1". Each key is one less than the number in its name
        // string.
        dict.Add("0", new BaseItem("0", "Character1", BaseItem.CurrencyType.Default, 0f, false));
        // The false/true split comes earlier here than in the item lists: only key "0" gets false,
        // and keys "1" and "2" get true.
        dict.Add("1", new BaseItem("1", "Character2", BaseItem.CurrencyType.Default, 0f, true));
        dict.Add("2", new BaseItem("2", "Character3", BaseItem.CurrencyType.Default, 0f, true));
        // Callers that index beyond "2" get a KeyNotFoundException from the dictionary indexer.
        return dict;
    }
    #endregion
}
