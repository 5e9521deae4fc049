/*
 * Stores a variant list as one nullable string for an optional STOR_TestListFile, reached back
 * through HIST_TestListFileVariantLists.
 */
namespace ObroLor.Core.DB;

public class HIST_TestListFileVariantList
{
    public long No { get; set; }

    public int? TestListFileNo { get; set; }

    public string? VariantList { get; set; }

    public virtual STOR_TestListFile? TestListFileNoNavigation { get; set; }
}
