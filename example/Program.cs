using System;

/// <summary>
/// The game's start: builds the scene, opens the main menu and takes a player's commands from
/// standard input, one a line, until quit or the end of the input.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Host host = new Host();
		for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit"; )
		{
			try
			{
				host.Do(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
		}
	}
}
