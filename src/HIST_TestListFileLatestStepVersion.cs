/*
 * Records a LatestStepVersion number for an optional STOR_TestListFile, each row keyed by its own
 * long No.
 */
namespace ObroLor.Core.DB;

public class HIST_TestListFileLatestStepVersion
{
    public long No { get; set; }

    public int? TestListFileNo { get; set; }

    public int LatestStepVersion { get; set; }

    public virtual STOR_TestListFile? TestListFileNoNavigation { get; set; }
}
