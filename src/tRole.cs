/*
 * Row for tRole; the context keys it by cAuid, not cRoleID.
 */
namespace ObroLor.Core.DB;

public class tRole
{
    public byte cRoleID { get; set; }

    public string cAuid { get; set; } = null!;

    public string cRoleName { get; set; } = null!;
}
