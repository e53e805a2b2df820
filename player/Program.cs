// The player: builds the scene, then reads the host's commands from standard input, one a line.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Console.WriteLine(Host.Commands);
		GameScene.Build("PlayerPrefs.txt");
		string line;
		while(!Engine.Quitting && (line = Console.ReadLine()) != null)
		{
			if(!Host.Run(line))
				Console.WriteLine(Host.Commands);
		}
		Engine.SendAll("OnApplicationQuit");
	}
}
