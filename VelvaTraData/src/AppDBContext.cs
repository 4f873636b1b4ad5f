/*
 * Entity Framework Core context over a SQLite file named appdata.db in a Data folder beside the
 * application's base directory. Each new instance applies pending migrations in its constructor,
 * so the schema is current before any query. It creates the folder first if it is missing. The
 * DbSet properties expose one table per entity class.
 */
using System;
using Microsoft.EntityFrameworkCore;
using VelvaTra.Data.Entity;

namespace VelvaTra.Data
{
  [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
  public class AppDBContext : DbContext
  {
    public AppDBContext()
    {
      // Calling Migrate here makes every construction open the database and create or upgrade it.
      // Any table or column added to the entities therefore needs a matching migration, or queries
      // against it will fail.
      Database.Migrate();
    }

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
      string dbPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "appdata.db");
      string folder = System.IO.Path.GetDirectoryName(dbPath);
      // SQLite creates a missing database file but not a missing directory, so without this step
      // the first connection would fail on a fresh install.
      if (!System.IO.Directory.Exists(folder))
      {
        System.IO.Directory.CreateDirectory(folder);
      }

      optionsBuilder.UseSqlite($"Data Source={dbPath}");
    }

    public DbSet<UserEntity> Users { get; set; }
    public DbSet<SettingEntity> Settings { get; set; }
    public DbSet<CategoryEntity> Category { get; set; }
    public DbSet<PictureEntity> Pictures { get; set; }
    public DbSet<AttachmentEntity> Attachments { get; set; }
    public DbSet<ItemEntity> Items { get; set; }
    public DbSet<ComponentLayoutEntity> Layouts { get; set; }
    public DbSet<LabelEntity> Labels { get; set; }
    public DbSet<ListEntity> ListFields { get; set; }
    public DbSet<ListFieldValueEntity> ListFieldValues { get; set; }
    public DbSet<MiniLogEntity> MiniLogs { get; set; }
    public DbSet<ActivationHistoryEntity> Activations { get; set; }
    public DbSet<ReportEntity> Reports { get; set; }
    public DbSet<OrganizationEntity> Organizations { get; set; }
    public DbSet<StateEntity> States { get; set; }
    public DbSet<EventEntity> Events { get; set; }
    public DbSet<EventItemsEntity> EventsItems { get; set; }
  }
}
