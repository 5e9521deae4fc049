/*
 * Tests AccountDBContext by saving two users, each with a role and a refresh token stored under
 * that user's auid. It then finds one user by login ID and uses that user's auid to find the
 * matching role and token.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace ObroLor.Core.DB.Tests;

public class AccountDBContextTests : ContextTests<AccountDBContext>
{
    protected override AccountDBContext Create(DbContextOptions<AccountDBContext> options) => new(options);

    [Fact]
    public void FindsUserByLoginIdThenRoleAndTokenByAuid()
    {
        using (var context = NewContext())
        {
            // Two users are saved so that each lookup has to pick the right row.
            foreach (var (userID, auid) in new[] { ("kim", "auid-kim"), ("lee", "auid-lee") })
            {
                context.tUsers.Add(new tUser { cUserID = userID, cAuid = auid, cPasswordHashed = "hash-" + userID, cCreateDateTime = DateTime.Now });
                context.tRoles.Add(new tRole { cAuid = auid, cRoleID = 1, cRoleName = "role-" + userID });
                context.tRefreshTokens.Add(new tRefreshToken { cAuid = auid, cRefreshToken = "token-" + userID });
            }
            context.SaveChanges();
        }

        // A fresh context tracks nothing, so Find has to query the database instead of returning
        // the instances added above.
        using (var context = NewContext())
        {
            var user = context.tUsers.Find("lee")!;
            Assert.Equal("auid-lee", user.cAuid);
            // Find with one value means cAuid is the whole key of both tRoles and tRefreshTokens.
            Assert.Equal("role-lee", context.tRoles.Find(user.cAuid)!.cRoleName);
            Assert.Equal("token-lee", context.tRefreshTokens.Find(user.cAuid)!.cRefreshToken);
        }
    }
}
