/// <summary>
/// One row of PlaceInfoCfg.lua as IslandPlaceEdit reads it: the place's name and its two icons.
/// </summary>
public class PlaceInfo
{
    public string Name;
    public string Icon_Large;
    public string Icon_Normal;
}
