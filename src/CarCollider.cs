/// <summary>
/// Holds whether the gates are open; a race opens them at its start and again after a crash.
/// </summary>
public static class CarCollider {
	public static bool openGates;
}
