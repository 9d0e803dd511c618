using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean engine and a fresh scene, plays through the console host's
/// commands and reads the game's state and what was logged.
/// </summary>
public abstract class Play : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter log = new StringWriter();
	protected readonly Host host;

	protected Play()
	{
		Engine.Unload();
		Console.SetOut(log);
		host = new Host();
	}

	protected string Log { get { return log.ToString(); } }

	/// <summary>
	/// Runs the commands; returns what they printed.
	/// </summary>
	protected string Do(params string[] lines)
	{
		int start = log.GetStringBuilder().Length;
		foreach (string line in lines)
		{
			host.Do(line);
		}
		return log.ToString().Substring(start);
	}

	protected bool Shown(string name)
	{
		try
		{
			return host.Find(name);
		}
		catch (ArgumentException)
		{
			return false;
		}
	}

	protected T Get<T>(string name)
	{
		return host.Find(name).GetComponent<T>();
	}

	protected static GameNavigationController.GameState State
	{
		get { return GameNavigationController.Instance.CurrentState; }
	}

	public void Dispose()
	{
		Console.SetOut(console);
		Billing.AnswerPaidForTest(false);
	}
}
