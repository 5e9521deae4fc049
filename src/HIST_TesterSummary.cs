/*
 * Records the identifying strings of one test run (host, optional station, section, product
 * numbers, test code and test list file) together with its result, test time and duration text.
 */
using System;

namespace ObroLor.Core.DB;

public class HIST_TesterSummary
{
    public long No { get; set; }

    public string ProdCode { get; set; } = null!;

    public string? StationName { get; set; }

    public string HostID { get; set; } = null!;

    public string Version { get; set; } = null!;

    public string TestType { get; set; } = null!;

    public string Section { get; set; } = null!;

    public string ProdNo_C { get; set; } = null!;

    public string ProdNo_P { get; set; } = null!;

    public string Testcode { get; set; } = null!;

    /// <summary>
    /// TestListFileName is required, but this number may be null, so a summary can name a file
    /// without holding a file number.
    /// </summary>
    public int? TestListFileNo { get; set; }

    public string TestListFileName { get; set; } = null!;

    public int? TestListVariantNo { get; set; }

    public string? TestListCntID { get; set; }

    public int? StepVersion { get; set; }

    public string ProductID { get; set; } = null!;

    public string Result { get; set; } = null!;

    public DateTime TestDT { get; set; }

    public string Duration { get; set; } = null!;
}
