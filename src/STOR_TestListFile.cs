/*
 * Stores one test list file as required byte data with its name, test type, version, product code,
 * file name and registration and update stamps. The HIST_, VRFY_TestListFileRelease and
 * PROD_Variant rows that point at it are listed back here.
 */
using System;
using System.Collections.Generic;

namespace ObroLor.Core.DB;

public class STOR_TestListFile
{
    public int No { get; set; }

    public string Name { get; set; } = null!;

    public string TestType { get; set; } = null!;

    public string Version { get; set; } = null!;

    public string ProdCode { get; set; } = null!;

    public string FileName { get; set; } = null!;

    public DateTime RegDT { get; set; }

    public string RegUser { get; set; } = null!;

    public DateTime UpdateDT { get; set; }

    public string UpdateUser { get; set; } = null!;

    public string? Comment { get; set; }

    public string? Description { get; set; }

    /// <summary>
    /// Required, unlike the ten nullable slots in HIST_TestListFile.
    /// </summary>
    public byte[] TestListData { get; set; } = null!;

    /// <summary>
    /// Each collection starts as an empty list, so it can be added to before anything is loaded.
    /// </summary>
    public virtual ICollection<HIST_TestListFileLatestStepVersion> HIST_TestListFileLatestStepVersions { get; set; } = new List<HIST_TestListFileLatestStepVersion>();

    public virtual ICollection<HIST_TestListFileVariantList> HIST_TestListFileVariantLists { get; set; } = new List<HIST_TestListFileVariantList>();

    public virtual ICollection<HIST_TestListFile> HIST_TestListFiles { get; set; } = new List<HIST_TestListFile>();

    public virtual ICollection<PROD_Variant> PROD_Variants { get; set; } = new List<PROD_Variant>();

    public virtual ICollection<VRFY_TestListFileRelease> VRFY_TestListFileReleases { get; set; } = new List<VRFY_TestListFileRelease>();
}
