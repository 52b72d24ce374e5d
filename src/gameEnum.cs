/// <summary>
/// PlayerPrefs keys for progress and truck unlocks; each key is the string of its own name.
/// </summary>
public class gameEnum
{
	public static string LevelsUnlocked="LevelsUnlocked";
	public static string Truck2UnLocked="Truck2UnLocked";
	public static string Truck3UnLocked="Truck3UnLocked";
	public static string Truck4UnLocked="Truck4UnLocked";
	public static string Truck5UnLocked="Truck5UnLocked";
	public static string Truck6UnLocked="Truck6UnLocked";
	public static string Truck7UnLocked="Truck7UnLocked";
}
