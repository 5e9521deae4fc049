/*
 * Keeps, for a cCuid, an optional cOcsp string, required cStatus and cVerify strings and a
 * timestamp.
 */
using System;

namespace ObroLor.Core.DB;

public class tOcsp
{
    public long cCuid { get; set; }

    public string? cOcsp { get; set; }

    public string cStatus { get; set; } = null!;

    public string cVerify { get; set; } = null!;

    public DateTime cDateTime { get; set; }
}
