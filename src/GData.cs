
/// <summary>
/// Global data holder (Game.gData); nothing is kept in it.
/// </summary>
public class GData {
}
