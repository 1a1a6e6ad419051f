/// <summary>
/// Holds global multiplayer flags. Outside multiplayer, isMaster always reads true and ignores
/// writes, so m_IsMaster only matters once isMultiplayer is true.
/// </summary>
public class vp_Gameplay
{
    public static bool isMultiplayer = false;

    protected static bool m_IsMaster = true;
    public static bool isMaster
    {
        get
        {
            if (!vp_Gameplay.isMultiplayer)
            {
                return true;
            }
            return vp_Gameplay.m_IsMaster;
        }
        set
        {
            if (!vp_Gameplay.isMultiplayer)
            {
                return;
            }
            vp_Gameplay.m_IsMaster = value;
        }
    }
}
