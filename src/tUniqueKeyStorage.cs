/*
 * Stores five optional strings under a cIdentity key with a timestamp; UniqueKeyDBContext sets
 * each column's size.
 */
using System;

namespace ObroLor.Core.DB;

public class tUniqueKeyStorage
{
    public string cIdentity { get; set; } = null!;

    public DateTime cDateTime { get; set; }

    public string? cData1 { get; set; }

    public string? cData2 { get; set; }

    public string? cData3 { get; set; }

    public string? cData4 { get; set; }

    public string? cData5 { get; set; }
}
