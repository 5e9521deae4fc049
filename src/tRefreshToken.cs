/*
 * Row for the tRefreshToken table, one per cAuid key value.
 */
namespace ObroLor.Core.DB;

public class tRefreshToken
{
    public string cAuid { get; set; } = null!;

    public string cRefreshToken { get; set; } = null!;
}
