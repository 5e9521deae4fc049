/*
 * Row for HIST_TestResult: caller-assigned No, optional TestDT, log text.
 */
using System;

namespace ObroLor.Core.DB;

public class HIST_TestResult
{
    public long No { get; set; }

    public DateTime? TestDT { get; set; }

    public string LogData { get; set; } = null!;
}
