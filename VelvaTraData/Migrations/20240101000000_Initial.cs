/*
 * Builds the first database schema for the SQLite provider: Up creates seventeen tables and Down
 * drops the same seventeen, which returns the database to empty and deletes their data. Every
 * table has an auto-incremented integer Id as its only key and a non-null CreateDate. No table
 * gets a foreign key, unique constraint or index here, so links such as Items.CategoryId or
 * Pictures.ItemId are plain integer columns that only the application keeps consistent. EF Core
 * runs Up when the database is migrated to this migration and Down when it is rolled back past it.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace VelvaTra.Data.Migrations
{
    public partial class Initial : Migration
    {
        /// <summary>
        /// Column types follow the EF Core SQLite mapping: strings become TEXT, int and bool
        /// INTEGER (bool as 0 or 1), double REAL, byte[] BLOB and DateTime TEXT holding a formatted
        /// date. CreateDate is non-null in every table with no default, so EF Core writes
        /// DateTime.MinValue for a row whose code never sets it.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The Sqlite:Autoincrement annotation, repeated on every Id below, makes the key
            // INTEGER PRIMARY KEY AUTOINCREMENT. Generated ids start at 1 and only grow, and
            // SQLite does not hand out a deleted row's id again, so an id kept in memory cannot
            // come to point at a newer row.
            migrationBuilder.CreateTable(
                name: "Activations",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreateDate = table.Column<DateTime>(nullable: false),
                    ActivationKey = table.Column<string>(nullable: true),
                    ActivationCode = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    // The primary key on Id, named PK_ plus the table name, is the only constraint
                    // each table gets in this migration.
                    table.PrimaryKey("PK_Activations", x => x.Id);
                });

            // ItemId is a required integer with no foreign key, so the database neither checks
            // that the item exists nor removes attachments along with it.
            migrationBuilder.CreateTable(
                name: "Attachments",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreateDate = table.Column<DateTime>(nullable: false),
                    ItemId = table.Column<int>(nullable: false),
                    AttachmentPath = table.Column<string>(nullable: true),
                    Name = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Attachments", x => x.Id);
                });

            // ParentId is a nullable integer pointing by value at another Category row, with no
            // constraint, so the database stops neither missing parents nor cycles. Description's
            // maxLength of 500 is model metadata only: SQLite stores strings as TEXT and does not
            // enforce a length, which holds for every maxLength in this migration.
            migrationBuilder.CreateTable(
                name: "Category",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreateDate = table.Column<DateTime>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    ParentId = table.Column<int>(nullable: true),
                    Description = table.Column<string>(maxLength: 500, nullable: true),
                    IconIndex = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Category", x => x.Id);
                });

            // From and To are both nullable, so an event may have neither end, one or both, and
            // nothing here checks that From comes before To. EF Core quotes identifiers in the SQL
            // it generates, so From and To work as column names although they are SQL keywords.
            migrationBuilder.CreateTable(
                name: "Events",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreateDate = table.Column<DateTime>(nullable: false),
                    From = table.Column<DateTime>(nullable: true),
                    To = table.Column<DateTime>(nullable: true),
                    Event = table.Column<string>(maxLength: 255, nullable: true),
                    Name = table.Column<string>(maxLength: 500, nullable: true),
                    Description = table.Column<string>(nullable: true),
                    Info1 = table.Column<string>(maxLength: 500, nullable: true),
                    Info2 = table.Column<string>(maxLength: 500, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Events", x => x.Id);
                });

            // Joins events to items through its own Id rather than a composite key. The same
            // EventId and ItemId pair can therefore be stored more than once, each row with its
            // own Count.
            migrationBuilder.CreateTable(
                name: "EventsItems",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreateDate = table.Column<DateTime>(nullable: false),
                    EventId = table.Column<int>(nullable: false),
                    ItemId = table.Column<int>(nullable: false),
                    Count = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EventsItems", x => x.Id);
                });

            // CategoryId, Count and AcquisitionMethod are NOT NULL with no default value, so every
            // insert must give them; EF Core sends 0 for an int property the code leaves unset.
            // StateId is nullable, so an item may have no state. With no foreign key, deleting a
            // States row, as StateSetting does, leaves the items that held its id unchanged.
            // Prices and dimensions are nullable doubles stored as REAL.
            migrationBuilder.CreateTable(
                name: "Items",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreateDate = table.Column<DateTime>(nullable: false),
                    ModifyDate = table.Column<DateTime>(nullable: true),
                    CategoryId = table.Column<int>(nullable: false),
                    Name = table.Column<string>(maxLength: 500, nullable: true),
                    Description = table.Column<string>(nullable: true),
                    MainImagePath = table.Column<string>(nullable: true),
                    DimensionUnit = table.Column<int>(nullable: true),
                    Number = table.Column<string>(maxLength: 500, nullable: true),
                    Price = table.Column<double>(nullable: true),
                    PriceDescription = table.Column<string>(maxLength: 500, nullable: true),
                    Keywords = table.Column<string>(maxLength: 500, nullable: true),
                    DimensionX = table.Column<double>(nullable: true),
                    DimensionY = table.Column<double>(nullable: true),
                    DimensionZ = table.Column<double>(nullable: true),
                    Diameter = table.Column<double>(nullable: true),
                    Count = table.Column<int>(nullable: false),
                    Anotation = table.Column<string>(maxLength: 500, nullable: true),
                    UnformatString = table.Column<string>(nullable: true),
                    List1 = table.Column<string>(maxLength: 255, nullable: true),
                    List2 = table.Column<string>(maxLength: 255, nullable: true),
                    List3 = table.Column<string>(maxLength: 255, nullable: true),
                    List4 = table.Column<string>(maxLength: 255, nullable: true),
                    List5 = table.Column<string>(maxLength: 255, nullable: true),
                    Bool1 = table.Column<bool>(nullable: true),
                    DateTime1 = table.Column<DateTime>(nullable: true),
                    AcquisitionDate = table.Column<DateTime>(nullable: true),
                    AcquisitionDescription = table.Column<string>(maxLength: 500, nullable: true),
                    AcquisitionMethod = table.Column<int>(nullable: false),
                    StateId = table.Column<int>(nullable: true),
                    Str1 = table.Column<string>(maxLength: 500, nullable: true),
                    Str2 = table.Column<string>(maxLength: 500, nullable: true),
                    Str3 = table.Column<string>(maxLength: 500, nullable: true),
                    Str4 = table.Column<string>(maxLength: 500, nullable: true),
                    Str5 = table.Column<string>(maxLength: 500, nullable: true),
                    Str6 = table.Column<string>(maxLength: 500, nullable: true),
                    Str7 = table.Column<string>(maxLength: 500, nullable: true),
                    Str8 = table.Column<string>(maxLength: 500, nullable: true),
                    Str9 = table.Column<string>(maxLength: 500, nullable: true),
                    Str10 = table.Column<string>(maxLength: 500, nullable: true),
                    Str11 = table.Column<string>(maxLength: 500, nullable: true),
                    Str12 = table.Column<string>(maxLength: 500, nullable: true),
                    Str13 = table.Column<string>(maxLength: 500, nullable: true),
                    Str14 = table.Column<string>(maxLength: 500, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Items", x => x.Id);
                });

            // Text, Field, Language and Table have model limits of 100, 25, 2 and 25 that SQLite
            // does not enforce. No unique constraint stops two rows for the same Table, Field and
            // Language.
            migrationBuilder.CreateTable(
                name: "Labels",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreateDate = table.Column<DateTime>(nullable: false),
                    Text = table.Column<string>(maxLength: 100, nullable: true),
                    Field = table.Column<string>(maxLength: 25, nullable: true),
                    Language = table.Column<string>(maxLength: 2, nullable: true),
                    Table = table.Column<string>(maxLength: 25, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Labels", x => x.Id);
                });

            // Layout is a BLOB of any size, and ControlId has no unique index, so more than one
            // layout row can exist for the same ControlId.
            migrationBuilder.CreateTable(
                name: "Layouts",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreateDate = table.Column<DateTime>(nullable: false),
                    Layout = table.Column<byte[]>(nullable: true),
                    ControlId = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Layouts", x => x.Id);
                });

            // ListCode, FldName, TblName and DataType are plain nullable text; the database does
            // not check that TblName and FldName name an existing table or column.
            migrationBuilder.CreateTable(
                name: "ListFields",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreateDate = table.Column<DateTime>(nullable: false),
                    ListCode = table.Column<string>(maxLength: 25, nullable: true),
                    FldName = table.Column<string>(maxLength: 25, nullable: true),
                    TblName = table.Column<string>(maxLength: 25, nullable: true),
                    DataType = table.Column<string>(maxLength: 50, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ListFields", x => x.Id);
                });

            // ListId is required but not tied to ListFields. Default and Order are NOT NULL, and
            // nothing here keeps Default true on only one row per list or Order unique within a
            // list.
            migrationBuilder.CreateTable(
                name: "ListFieldValues",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreateDate = table.Column<DateTime>(nullable: false),
                    ListId = table.Column<int>(nullable: false),
                    Value = table.Column<string>(nullable: true),
                    Default = table.Column<bool>(nullable: false),
                    Order = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ListFieldValues", x => x.Id);
                });

            // LogEnd is a required bool stored as INTEGER 0 or 1; MiniLog is text of any length.
            migrationBuilder.CreateTable(
                name: "MiniLogs",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreateDate = table.Column<DateTime>(nullable: false),
                    MiniLog = table.Column<string>(nullable: true),
                    LogEnd = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MiniLogs", x => x.Id);
                });

            // Default is required, with no constraint limiting how many organizations have it set.
            migrationBuilder.CreateTable(
                name: "Organizations",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreateDate = table.Column<DateTime>(nullable: false),
                    Name = table.Column<string>(maxLength: 500, nullable: true),
                    Default = table.Column<bool>(nullable: false),
                    Description = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Organizations", x => x.Id);
                });

            // ItemId is required and not linked to Items. Default and ReportPrint are required
            // flags, with nothing limiting Default to one picture per item.
            migrationBuilder.CreateTable(
                name: "Pictures",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreateDate = table.Column<DateTime>(nullable: false),
                    ImagePath = table.Column<string>(maxLength: 500, nullable: true),
                    Description = table.Column<string>(nullable: true),
                    Str1 = table.Column<string>(maxLength: 500, nullable: true),
                    ItemId = table.Column<int>(nullable: false),
                    Default = table.Column<bool>(nullable: false),
                    ReportPrint = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Pictures", x => x.Id);
                });

            // Group is a SQL keyword quoted by EF Core like Order and Table; Layout is a BLOB of
            // any size.
            migrationBuilder.CreateTable(
                name: "Reports",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreateDate = table.Column<DateTime>(nullable: false),
                    Group = table.Column<string>(maxLength: 50, nullable: true),
                    Layout = table.Column<byte[]>(nullable: true),
                    Name = table.Column<string>(maxLength: 500, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Reports", x => x.Id);
                });

            // Key has no unique index, so two rows can share a key and any lookup decides for
            // itself which row it takes. Value and Value2 are text without a limit.
            migrationBuilder.CreateTable(
                name: "Settings",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreateDate = table.Column<DateTime>(nullable: false),
                    Key = table.Column<string>(nullable: true),
                    Value = table.Column<string>(nullable: true),
                    Value2 = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Settings", x => x.Id);
                });

            // These are the rows the StateSetting grid shows under Name, Description and Color.
            // Color is text of up to 9 characters in the model only, and Name is not unique, so
            // two states may share a name.
            migrationBuilder.CreateTable(
                name: "States",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreateDate = table.Column<DateTime>(nullable: false),
                    Name = table.Column<string>(maxLength: 50, nullable: true),
                    Description = table.Column<string>(maxLength: 500, nullable: true),
                    Color = table.Column<string>(maxLength: 9, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_States", x => x.Id);
                });

            // Login has no unique index, so the database allows two users with the same login; all
            // three text columns are nullable.
            migrationBuilder.CreateTable(
                name: "Users",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreateDate = table.Column<DateTime>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    Login = table.Column<string>(nullable: true),
                    Password = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Users", x => x.Id);
                });
        }

        /// <summary>
        /// Drops the tables in the order Up created them; with no foreign keys between them the
        /// order does not matter. Rolling back deletes every row these tables hold.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "Activations");

            migrationBuilder.DropTable(
                name: "Attachments");

            migrationBuilder.DropTable(
                name: "Category");

            migrationBuilder.DropTable(
                name: "Events");

            migrationBuilder.DropTable(
                name: "EventsItems");

            migrationBuilder.DropTable(
                name: "Items");

            migrationBuilder.DropTable(
                name: "Labels");

            migrationBuilder.DropTable(
                name: "Layouts");

            migrationBuilder.DropTable(
                name: "ListFields");

            migrationBuilder.DropTable(
                name: "ListFieldValues");

            migrationBuilder.DropTable(
                name: "MiniLogs");

            migrationBuilder.DropTable(
                name: "Organizations");

            migrationBuilder.DropTable(
                name: "Pictures");

            migrationBuilder.DropTable(
                name: "Reports");

            migrationBuilder.DropTable(
                name: "Settings");

            migrationBuilder.DropTable(
                name: "States");

            migrationBuilder.DropTable(
                name: "Users");
        }
    }
}
