using System;
using UnityEngine;

/// <summary>
/// The host's part: builds the scenes, loads scene 0, then turns each line typed on standard input
/// into frames, messages, touches, keys and typed text until quit or the end of input.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Player.Boot();
		string line;
		while (!Host.Quitted && (line = Console.ReadLine()) != null && line.Trim() != "quit") {
			try {
				Player.Execute(line);
			}
			catch (Exception e) {
				Host.Out.WriteLine("error: " + e);
			}
		}
	}
}
