/// <summary>
/// The editor scene's working mode: marking walkable cells (CreateMapPath's panel), placing the
/// landmark buildings, or adjusting building parts. CreateBuilding.ChangeMode puts each mode's area
/// 5000 units along x by its value.
/// </summary>
public enum ProType
{
    CanNotMove,
    地标,
    调整配件,
}
