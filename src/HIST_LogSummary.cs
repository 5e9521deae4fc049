/*
 * Row shape for the HIST_LogSummary table as mapped in CPXV2Log; non-nullable strings start as
 * null! and must be assigned before saving, while nullable columns may be left null for the
 * database defaults to fill.
 */
using System;

namespace ObroLor.Core.DB;

public class HIST_LogSummary
{
    /// <summary>
    /// The database generates this key on insert, so leave it at zero for new rows.
    /// </summary>
    public long No { get; set; }

    public string TestType { get; set; } = null!;

    public string Version { get; set; } = null!;

    public string ProdCode { get; set; } = null!;

    public string HostID { get; set; } = null!;

    public string Section { get; set; } = null!;

    public string ProdNo_C { get; set; } = null!;

    public string ProdNo_P { get; set; } = null!;

    public string Testcode { get; set; } = null!;

    public string? StationName { get; set; }

    public int? TestListFileNo { get; set; }

    public int? TestListVariantNo { get; set; }

    public string? TestListCntID { get; set; }

    public string TestListFileName { get; set; } = null!;

    public int? StepVersion { get; set; }

    public string ProductID { get; set; } = null!;

    public DateTime TestDT { get; set; }

    public string Result { get; set; } = null!;

    public string Duration { get; set; } = null!;
}
