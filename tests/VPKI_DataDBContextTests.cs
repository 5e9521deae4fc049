/*
 * Tests VPKI_DataDBContext by saving two certificate requests and letting the database give each
 * one a cCuid. A certificate, an OCSP status and a verification result are then stored under the
 * second request's cCuid. Each of these rows is found again by Find with that same value.
 * NewRequest varies only the MAC address, which also forms the cDn.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace ObroLor.Core.DB.Tests;

public class VPKI_DataDBContextTests : ContextTests<VPKI_DataDBContext>
{
    protected override VPKI_DataDBContext Create(DbContextOptions<VPKI_DataDBContext> options) => new(options);

    private static tTbscsr NewRequest(string macAddress) => new()
    {
        cIftid = "IF-1", cMacaddr = macAddress, cWmi = "WMI", cIdType = "MAC", cSupplierId = "SUP", cDc = "DC1",
        cTierCode = "T1", cUnitCode = "U1", cPublickey = "public key", cCertType = "DEV", cOriginTbscsr = "request",
        cHashedTbscsr = "hashed request", cPcid = "PC-1", cDateTime = DateTime.Now, cDn = "CN=" + macAddress,
    };

    [Fact]
    public void FindsCertificateStatusAndVerificationByTheRequestsDatabaseCuid()
    {
        var first = NewRequest("00:11:22:33:44:01");
        var second = NewRequest("00:11:22:33:44:02");
        using (var context = NewContext())
        {
            // Both requests are inserted in one SaveChanges.
            context.tTbscsrs.AddRange(first, second);
            context.SaveChanges();
        }
        // SaveChanges writes the generated key back into the same objects, so second.cCuid is
        // readable here and must be non-zero and distinct from first.cCuid.
        Assert.NotEqual(0, second.cCuid);
        Assert.NotEqual(first.cCuid, second.cCuid);

        using (var context = NewContext())
        {
            context.tCertificates.Add(new tCertificate
            {
                cCuid = second.cCuid, cIssueCount = 1, cCsrsignature = "signature", cTierCode = "T1", cUnitCode = "U1",
                cVehicleCode = "V1", cLocalCode = "L1", cBrandCode = "B1", cCsr = "request", cCert = "certificate",
                cDateTime = DateTime.Now, cMessage = "issued",
            });
            // All three dependent rows reuse the request's cCuid as their key value.
            context.tOcsps.Add(new tOcsp { cCuid = second.cCuid, cStatus = "GOOD", cVerify = "OK", cDateTime = DateTime.Now });
            context.tVerifyResults.Add(new tVerifyResult { cCuid = second.cCuid, cResult = "VALID" });
            context.SaveChanges();
        }

        using (var context = NewContext())
        {
            // A fresh context makes each Find query the database; a single value works because
            // cCuid is the whole key of each table.
            Assert.Equal("CN=00:11:22:33:44:02", context.tTbscsrs.Find(second.cCuid)!.cDn);
            Assert.Equal("certificate", context.tCertificates.Find(second.cCuid)!.cCert);
            Assert.Equal("GOOD", context.tOcsps.Find(second.cCuid)!.cStatus);
            // TrimEnd lets the check pass whether or not the stored value comes back with trailing
            // spaces.
            Assert.Equal("VALID", context.tVerifyResults.Find(second.cCuid)!.cResult.TrimEnd());
        }
    }
}
