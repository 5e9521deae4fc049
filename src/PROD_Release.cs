/*
 * Registers a product number and config for an optional PROD_Variant under an optional
 * STAT_TestCode, with who registered it, when and an optional note.
 */
using System;

namespace ObroLor.Core.DB;

public class PROD_Release
{
    public int No { get; set; }

    public int? TestCodeNo { get; set; }

    public int? VariantNo { get; set; }

    public string ProdNo_C { get; set; } = null!;

    public string Config { get; set; } = null!;

    public DateTime RegDT { get; set; }

    public string RegUser { get; set; } = null!;

    public string? RegUserComment { get; set; }

    public virtual STAT_TestCode? TestCodeNoNavigation { get; set; }

    public virtual PROD_Variant? VariantNoNavigation { get; set; }
}
