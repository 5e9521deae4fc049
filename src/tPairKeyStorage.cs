/*
 * Pairs a required cPrimaryKey with an optional cSecondaryKey and two optional values;
 * UniqueKeyDBContext makes the secondary key unique.
 */
using System;

namespace ObroLor.Core.DB;

public class tPairKeyStorage
{
    public string cPrimaryKey { get; set; } = null!;

    public string? cSecondaryKey { get; set; }

    public string? cValue1 { get; set; }

    public string? cValue2 { get; set; }

    public DateTime cDateTime { get; set; }
}
