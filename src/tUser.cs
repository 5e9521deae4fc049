/*
 * Row for the tUser table, keyed by cUserID in AccountDBContext.
 */
using System;

namespace ObroLor.Core.DB;

public class tUser
{
    public string cUserID { get; set; } = null!;

    public string cAuid { get; set; } = null!;

    public string cPasswordHashed { get; set; } = null!;

    public byte cState { get; set; }

    public DateTime cCreateDateTime { get; set; }

    /// <summary>
    /// Nullable, so a user row may have no last login.
    /// </summary>
    public DateTime? cLastLoginDateTime { get; set; }
}
