/*
 * Defines a test code with two gate strings and an optional comment, and lists the PROD_Release
 * rows tied to it.
 */
using System.Collections.Generic;

namespace ObroLor.Core.DB;

public class STAT_TestCode
{
    public int No { get; set; }
    public string TestCode { get; set; } = null!;
    public string Gate1 { get; set; } = null!;
    public string Gate2 { get; set; } = null!;
    public string? Comment { get; set; }
    public virtual ICollection<PROD_Release> PROD_Releases { get; set; } = new List<PROD_Release>();
}
