/*
 * EF Core context for the module's five entity sets. Each property returns Set<T>(), so every set
 * is a model entity whose table EnsureCreated builds at startup.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.SprayCuring.Clients;

namespace Zalvotia.Ics.SprayCuring.EntityFrameworkCore;

public class SprayCuringDbContext(DbContextOptions<SprayCuringDbContext> options) : DbContext(options)
{
    public DbSet<SprayCuringClient> Clients => Set<SprayCuringClient>();

    public DbSet<SprayCuringClientNode> ClientNodes => Set<SprayCuringClientNode>();

    public DbSet<SprayCuringClientRule> ClientRules => Set<SprayCuringClientRule>();

    public DbSet<SprayCuringTempHumidityClient> TempHumidityClients => Set<SprayCuringTempHumidityClient>();

    public DbSet<SprayCuringClientAutoTime> ClientAutoTimes => Set<SprayCuringClientAutoTime>();
}
