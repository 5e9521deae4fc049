/*
 * Holds, per cCuid, the cCsr and cCsrsignature strings, the cCert text, five code strings, an
 * issue count, a message and a timestamp, all required.
 */
using System;

namespace ObroLor.Core.DB;

public class tCertificate
{
    public long cCuid { get; set; }

    public int cIssueCount { get; set; }

    public string cCsrsignature { get; set; } = null!;

    public string cTierCode { get; set; } = null!;

    public string cUnitCode { get; set; } = null!;

    public string cVehicleCode { get; set; } = null!;

    public string cLocalCode { get; set; } = null!;

    public string cBrandCode { get; set; } = null!;

    public string cCsr { get; set; } = null!;

    public string cCert { get; set; } = null!;

    public DateTime cDateTime { get; set; }

    public string cMessage { get; set; } = null!;
}
