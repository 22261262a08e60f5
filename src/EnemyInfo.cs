/// <summary>
/// Value type bundling an enemy's name, Hp, coin and stage numbers.
/// </summary>
public struct EnemyInfo
{
    public string enemyName;
    public int enemyHp;
    public int enemyCoin;
    public int enemyStage;
}
