/*
 * Checks that AppDBContext works from an empty start. The Data folder beside the test binaries is
 * deleted, one context stores an item, a category and a user, and a second context reads them
 * back.
 */
using System;
using System.IO;
using System.Linq;
using VelvaTra.Data;
using VelvaTra.Data.Entity;
using Xunit;

namespace VelvaTra.Tests
{
  public class DatabaseTests
  {
    [Fact]
    public void EmptyDataFolder_MigratesSchema_AndStoresRows()
    {
      string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
      if (Directory.Exists(data))
      {
        // The folder is removed recursively, so the first context meets no existing data.
        Directory.Delete(data, true);
      }

      using (var db = new AppDBContext())
      {
        db.Items.Add(new ItemEntity { Name = "Mince", CategoryId = 1, Count = 2 });
        db.Category.Add(new CategoryEntity { Name = "Numismatika", Description = "Mince a bankovky" });
        db.Users.Add(new UserEntity { Name = "Admin", Login = "admin", Password = "hash" });
        db.SaveChanges();
      }

      using (var db = new AppDBContext())
      {
        var item = db.Items.Single();
        Assert.Equal("Mince", item.Name);
        Assert.Equal(2, item.Count);
        // A positive Id shows that the key was generated on insert.
        Assert.True(item.Id > 0);
        Assert.Equal("Mince a bankovky", db.Category.Single().Description);
        Assert.Equal("admin", db.Users.Single().Login);
      }
    }
  }
}
