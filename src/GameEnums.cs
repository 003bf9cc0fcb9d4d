/// <summary>
/// PlayerPrefs keys of the garage: one per car from 2 to 9, and one for all cars at once.
/// </summary>
public static class GameEnums {
	public const string Vehicles2Unlockedd = "Vehicles2Unlockedd";
	public const string Vehicles3Unlockedd = "Vehicles3Unlockedd";
	public const string Vehicles4Unlockedd = "Vehicles4Unlockedd";
	public const string Vehicles5Unlockedd = "Vehicles5Unlockedd";
	public const string Vehicles6Unlockedd = "Vehicles6Unlockedd";
	public const string Vehicles7Unlockedd = "Vehicles7Unlockedd";
	public const string Vehicles8Unlockedd = "Vehicles8Unlockedd";
	public const string Vehicles9Unlockedd = "Vehicles9Unlockedd";
	public const string AllVehiclesUnlock = "AllVehiclesUnlock";
}
