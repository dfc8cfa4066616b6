/// <summary>
/// The level's birds keep these: how many are left, and how many the level has.
/// </summary>
public class EnemyCounter
{
    public static int enemies;
    public static int Totalenemies;
}
