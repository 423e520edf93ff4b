/// <summary>
/// The game's state for the whole program, kept across scene loads: the hairstyle picked before the
/// braided scene opens, and the count of makeover step buttons used.
/// </summary>
public class GameManager
{
    public static readonly GameManager Instance = new GameManager();
    public int selected_hairs, btns;
}
