// Stand-in for the app store's billing service: a purchase answers through its callback, and it
// answers unpaid. Only a test's own call to AnswerPaidForTest makes it answer paid.
using System;
using UnityEngine;

public static class Billing
{
	static bool paid;

	public static void AnswerPaidForTest(bool value)
	{
		paid = value;
	}

	public static void Purchase(string productId, Action<bool> callback)
	{
		Debug.Log("Billing: " + productId + (paid ? " paid" : " not paid"));
		callback(paid);
	}
}
