// Stand-in for the share service's plug-in: nothing is posted; it prints the share request.
using System;

public static class IntegerMoreGames
{
	public static void Share()
	{
		Console.WriteLine("share: share asked for");
	}
}
