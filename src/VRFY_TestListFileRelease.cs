/*
 * Describes one step of a test list file release for a variant: step ID and version, gate,
 * function, spec limits, parameters, position, several nullable flags and an update time.
 */
using System;

namespace ObroLor.Core.DB;

public class VRFY_TestListFileRelease
{
    public long No { get; set; }

    public int? TestListFileNo { get; set; }

    public string Variant { get; set; } = null!;

    public long StepID { get; set; }

    public bool? Activate { get; set; }

    public int StepVersion { get; set; }

    public string Gate { get; set; } = null!;

    public string UseFunction { get; set; } = null!;

    public bool? Enable { get; set; }

    public long? Position { get; set; }

    /// <summary>
    /// The spec limits are strings, so any numeric comparison must parse them first.
    /// </summary>
    public string SpecMin { get; set; } = null!;

    public string SpecMax { get; set; } = null!;

    public string? StepDesc { get; set; }

    public string? MacroParm { get; set; }

    public string? Parm { get; set; }

    public string Dim { get; set; } = null!;

    public bool? IsGlobal { get; set; }

    public DateTime UpdateDT { get; set; }

    public virtual STOR_TestListFile? TestListFileNoNavigation { get; set; }
}
