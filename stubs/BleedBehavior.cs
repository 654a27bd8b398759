// Stand-in for the bleed screen effect: the strength of the blood overlay, set when the player is hit.
public static class BleedBehavior
{
	public static float BloodAmount;
}
