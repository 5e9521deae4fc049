/*
 * Describes a variant by product number, registration and update stamps, an optional group and
 * test list file, a use flag and the releases made for it; both collections start empty.
 */
using System;
using System.Collections.Generic;

namespace ObroLor.Core.DB;

public class PROD_Variant
{
    public int No { get; set; }

    public string ProdNo_P { get; set; } = null!;

    public DateTime RegDT { get; set; }

    public string RegUser { get; set; } = null!;

    public DateTime UpdateDT { get; set; }

    public string UpdateUser { get; set; } = null!;

    public int? GroupNo { get; set; }

    public string? Comment { get; set; }

    public string? Description { get; set; }

    public int? TestListFileNo { get; set; }

    /// <summary>
    /// A plain int; this class enforces no range on it.
    /// </summary>
    public int UseTLPosition { get; set; }

    public bool IsUse { get; set; }

    public virtual PROD_Group? GroupNoNavigation { get; set; }

    public virtual ICollection<PROD_Release> PROD_Releases { get; set; } = new List<PROD_Release>();

    public virtual STOR_TestListFile? TestListFileNoNavigation { get; set; }
}
