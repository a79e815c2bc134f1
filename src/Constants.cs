public class Constants
{
    // The level that the player chose.
    public static float currentLevel;
    public static bool isFire;
}
