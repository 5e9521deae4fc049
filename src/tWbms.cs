/*
 * Row for the tWbms table, keyed by cProductID; both MAC address columns are nullable and carry
 * unique indexes.
 */
using System;

namespace ObroLor.Core.DB;

public class tWbms
{
    public string cProductID { get; set; } = null!;

    public string? cMacAddress1 { get; set; }

    public string? cMacAddress2 { get; set; }

    public string? cType { get; set; }

    public string? cProductNo { get; set; }

    public string? cSpareValue { get; set; }

    public DateTime cDateTime { get; set; }
}
