/*
 * Holds one record for a cCuid with identity strings such as cIftid, cMacaddr, cWmi and
 * cSupplierId, tier and unit codes, a public key, a certificate type, original and hashed cTbscsr
 * text, cPcid, cDn and a timestamp; every string is required.
 */
using System;

namespace ObroLor.Core.DB;

public class tTbscsr
{
    public long cCuid { get; set; }

    public string cIftid { get; set; } = null!;

    public string cMacaddr { get; set; } = null!;

    public string cWmi { get; set; } = null!;

    public string cIdType { get; set; } = null!;

    public string cSupplierId { get; set; } = null!;

    public string cDc { get; set; } = null!;

    public string cTierCode { get; set; } = null!;

    public string cUnitCode { get; set; } = null!;

    public string cPublickey { get; set; } = null!;

    public string cCertType { get; set; } = null!;

    public string cOriginTbscsr { get; set; } = null!;

    public string cHashedTbscsr { get; set; } = null!;

    public string cPcid { get; set; } = null!;

    public DateTime cDateTime { get; set; }

    public string cDn { get; set; } = null!;
}
