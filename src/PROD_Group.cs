/*
 * Names a group with its model name and holds its PROD_Variant members; the list starts empty
 * rather than null.
 */
using System.Collections.Generic;

namespace ObroLor.Core.DB;

public class PROD_Group
{
    public int No { get; set; }

    public string GroupName { get; set; } = null!;

    public string ModelName { get; set; } = null!;

    public string? Comment { get; set; }

    public virtual ICollection<PROD_Variant> PROD_Variants { get; set; } = new List<PROD_Variant>();
}
