//Names of the keys the game keeps in PlayerPrefs
public class gameEnum {
	/// <summary>
	/// Truck keys hold "true" once that truck is unlocked; there is no key for Truck1.
	/// </summary>
	public const string Truck2UnLocked = "Truck2UnLocked";
	public const string Truck3UnLocked = "Truck3UnLocked";
	public const string Truck4UnLocked = "Truck4UnLocked";
	public const string Truck5UnLocked = "Truck5UnLocked";
	public const string Truck6UnLocked = "Truck6UnLocked";
	public const string Truck7UnLocked = "Truck7UnLocked";
	/// <summary>
	/// Stored as an int; the store tests expect 15 after a level unlock.
	/// </summary>
	public const string LevelsUnlocked = "LevelsUnlocked";
	public const string AdsRemoved = "AdsRemoved";
}
