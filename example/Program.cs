// The example program: plays the Unity engine's part for the scripts named on its command line.
public static class Program
{
	public static void Main(string[] args)
	{
		Scene.Run(args, System.Console.In);
	}
}
