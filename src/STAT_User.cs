/*
 * Holds a user account with ID, name, password, department, email and last update time, all
 * required, plus an optional comment.
 */
using System;

namespace ObroLor.Core.DB;

public class STAT_User
{
    public int No { get; set; }

    public string UserID { get; set; } = null!;

    public string Name { get; set; } = null!;

    public string Password { get; set; } = null!;

    public string Dept { get; set; } = null!;

    public string Email { get; set; } = null!;

    public string? Comment { get; set; }

    public DateTime UpdateDT { get; set; }
}
