/// <summary>
/// Value type holding a spinner's name and its attack, price, speed and related integers.
/// </summary>
public struct SpinnerInfo
{
    public string spinnerName;
    public int spinnerAtk;
    public int spinnerAtkCount;
    public int spinnerStrengthen;
    public int spinnerPrice;
    public int spinnerSpeed;
    public int spinnerAcceleration;
}
