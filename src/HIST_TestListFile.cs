/*
 * Holds a named copy of test list data spread over ten nullable byte-array slots, optionally tied
 * to one STOR_TestListFile.
 */
namespace ObroLor.Core.DB;

public class HIST_TestListFile
{
    public long No { get; set; }

    /// <summary>
    /// Nullable, so a row may carry no file number.
    /// </summary>
    public int? TestListFileNo { get; set; }

    public byte[]? TestListData1 { get; set; }

    public byte[]? TestListData2 { get; set; }

    public byte[]? TestListData3 { get; set; }

    public byte[]? TestListData4 { get; set; }

    public byte[]? TestListData5 { get; set; }

    public byte[]? TestListData6 { get; set; }

    public byte[]? TestListData7 { get; set; }

    public byte[]? TestListData8 { get; set; }

    public byte[]? TestListData9 { get; set; }

    public byte[]? TestListData10 { get; set; }

    public string Name { get; set; } = null!;

    /// <summary>
    /// The matching collection on STOR_TestListFile is HIST_TestListFiles.
    /// </summary>
    public virtual STOR_TestListFile? TestListFileNoNavigation { get; set; }
}
