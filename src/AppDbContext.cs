/*
 * Entity-less EF Core context whose options, provider included, come from its caller.
 */
using Microsoft.EntityFrameworkCore;

namespace Shared.Data.DbContexts
{
    public class AppDbContext : DbContext
    {
        public AppDbContext(DbContextOptions<AppDbContext> options)
            : base(options)
        {
        }
    }
}
