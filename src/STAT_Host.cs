/*
 * Describes a host by ID, section and IP address, with an optional test code as text and an update
 * time.
 */
using System;

namespace ObroLor.Core.DB;

public class STAT_Host
{
    public int No { get; set; }

    public string HostID { get; set; } = null!;

    public string Section { get; set; } = null!;

    public string IP { get; set; } = null!;

    public string? TestCode { get; set; }

    public string? Comment { get; set; }

    public DateTime UpdateDT { get; set; }
}
