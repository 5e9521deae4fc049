/*
 * Pairs a cCuid with one required cResult string.
 */
namespace ObroLor.Core.DB;

public class tVerifyResult
{
    public long cCuid { get; set; }

    public string cResult { get; set; } = null!;
}
