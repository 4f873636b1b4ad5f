/*
 * Persistence model for the SQLite store: plain classes that each derive from BaseEntity, which
 * gives every table an identity integer key and a CreateDate column. Rows refer to one another
 * only through integer columns such as ItemId, CategoryId, ParentId, EventId, ListId and StateId.
 * No navigation properties are declared, so EF Core builds no relationships or foreign key
 * constraints from them. Callers must join these values and keep them consistent themselves.
 * MaxLength attributes shape the schema metadata, but SQLite stores TEXT of any length, so these
 * limits are not enforced by the database.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelvaTra.Data.Entity
{
  public class ActivationHistoryEntity : BaseEntity
  {
    public string ActivationKey { get; set; }
    public string ActivationCode { get; set; }
    public ActivationHistoryEntity() { }
  }

  /// <summary>
  /// ItemId is a bare integer with no declared constraint, so attachment rows can outlive or
  /// precede the item they name.
  /// </summary>
  public class AttachmentEntity : BaseEntity
  {
    public int ItemId { get; set; }
    public string AttachmentPath { get; set; }
    public string Name { get; set; }
    public AttachmentEntity() { }
  }

  [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
  public class BaseEntity
  {
    public BaseEntity() { }

    /// <summary>
    /// An int key with Identity generation is left at 0 before insert, and SaveChanges replaces it
    /// with the value the database assigns.
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int Id { get; set; }

    /// <summary>
    /// Nothing sets this automatically; it keeps default(DateTime) unless the caller assigns it
    /// before saving.
    /// </summary>
    public DateTime CreateDate { get; set; }
  }

  public class CategoryEntity : BaseEntity
  {
    public string Name { get; set; }

    /// <summary>
    /// Nullable, so a category can carry no parent value. It is a plain integer, so nothing checks
    /// that the referenced row exists.
    /// </summary>
    public int? ParentId { get; set; }

    [MaxLength(500)]
    public string Description { get; set; }

    public int? IconIndex { get; set; }
    public CategoryEntity() { }
  }

  public class ComponentLayoutEntity : BaseEntity
  {
    /// <summary>
    /// Stored as a BLOB whose contents are opaque to this layer; it is paired with the string in
    /// ControlId.
    /// </summary>
    public byte[] Layout { get; set; }
    public string ControlId { get; set; }
    public ComponentLayoutEntity() { }
  }


  public class EventEntity : BaseEntity
  {
    /// <summary>
    /// Both ends are optional, and no rule here requires From to precede To.
    /// </summary>
    public DateTime? From { get; set; }

    public DateTime? To { get; set; }

    [MaxLength(255)]
    public string Event { get; set; }

    [MaxLength(500)]
    public string Name { get; set; }

    public string Description { get; set; }

    [MaxLength(500)]
    public string Info1 { get; set; }

    [MaxLength(500)]
    public string Info2 { get; set; }

    public EventEntity() { }
  }

  public class EventItemsEntity : BaseEntity
  {
    /// <summary>
    /// A row links one event to one item with a quantity. Its own Id is the key, so the same
    /// EventId and ItemId pair can appear more than once unless callers prevent it.
    /// </summary>
    public int EventId { get; set; }
    public int ItemId { get; set; }
    public int Count { get; set; }

    public EventItemsEntity() { }
  }

  public class ItemEntity : BaseEntity
  {
    /// <summary>
    /// Nullable, unlike CreateDate, so a row that has never been modified can keep it empty.
    /// </summary>
    public DateTime? ModifyDate { get; set; }

    public int CategoryId { get; set; }

    [MaxLength(500)]
    public string Name { get; set; }

    public string Description { get; set; }

    public string MainImagePath { get; set; }

    public int? DimensionUnit { get; set; }

    [MaxLength(500)]
    public string Number { get; set; }

    public double? Price { get; set; }

    [MaxLength(500)]
    public string PriceDescription { get; set; }

    [MaxLength(500)]
    public string Keywords { get; set; }

    public double? DimensionX { get; set; }
    public double? DimensionY { get; set; }
    public double? DimensionZ { get; set; }
    public double? Diameter { get; set; }

    /// <summary>
    /// Non-nullable, so a new item holds 0 unless a count is assigned.
    /// </summary>
    public int Count { get; set; }

    [MaxLength(500)]
    public string Anotation { get; set; }
    public string UnformatString { get; set; }

    [MaxLength(255)]
    public string List1 { get; set; }

    [MaxLength(255)]
    public string List2 { get; set; }

    [MaxLength(255)]
    public string List3 { get; set; }

    [MaxLength(255)]
    public string List4 { get; set; }

    [MaxLength(255)]
    public string List5 { get; set; }

    public bool? Bool1 { get; set; }

    public DateTime? DateTime1 { get; set; }

    public DateTime? AcquisitionDate { get; set; }

    [MaxLength(500)]
    public string AcquisitionDescription { get; set; }

    /// <summary>
    /// Non-nullable int, so it always has a value and defaults to 0.
    /// </summary>
    public int AcquisitionMethod { get; set; }

    /// <summary>
    /// Optional integer matching StateEntity.Id by value only; null leaves the item without a
    /// state.
    /// </summary>
    public int? StateId { get; set; }

    [MaxLength(500)]
    public string Str1 { get; set; }
    [MaxLength(500)]
    public string Str2 { get; set; }
    [MaxLength(500)]
    public string Str3 { get; set; }
    [MaxLength(500)]
    public string Str4 { get; set; }
    [MaxLength(500)]
    public string Str5 { get; set; }
    [MaxLength(500)]
    public string Str6 { get; set; }
    [MaxLength(500)]
    public string Str7 { get; set; }
    [MaxLength(500)]
    public string Str8 { get; set; }
    [MaxLength(500)]
    public string Str9 { get; set; }
    [MaxLength(500)]
    public string Str10 { get; set; }
    [MaxLength(500)]
    public string Str11 { get; set; }
    [MaxLength(500)]
    public string Str12 { get; set; }
    [MaxLength(500)]
    public string Str13 { get; set; }
    [MaxLength(500)]
    public string Str14 { get; set; }

    public ItemEntity() { }
  }

  public class LabelEntity : BaseEntity
  {
    [MaxLength(100)]
    public string Text { get; set; }
    [MaxLength(25)]
    public string Field { get; set; }
    /// <summary>
    /// Limited to two characters in the schema.
    /// </summary>
    [MaxLength(2)]
    public string Language { get; set; }
    [MaxLength(25)]
    public string Table { get; set; }

    public LabelEntity() { }
  }

  public class ListEntity : BaseEntity
  {
    [MaxLength(25)]
    public string ListCode { get; set; }
    [MaxLength(25)]
    public string FldName { get; set; }
    [MaxLength(25)]
    public string TblName { get; set; }
    [MaxLength(50)]
    public string DataType { get; set; }

    public ListEntity() { }
  }

  /// <summary>
  /// Ordering among values sharing a ListId comes from Order. Nothing here stops several rows in
  /// one list from having Default set to true.
  /// </summary>
  public class ListFieldValueEntity : BaseEntity
  {
    public int ListId { get; set; }
    public string Value { get; set; }
    public bool Default { get; set; }
    public int Order { get; set; }
    public ListFieldValueEntity() { }
  }

  public class MiniLogEntity : BaseEntity
  {
    public string MiniLog { get; set; }
    public bool LogEnd { get; set; }

    public MiniLogEntity() { }
  }

  public class OrganizationEntity : BaseEntity
  {
    [MaxLength(500)]
    public string Name { get; set; }
    public bool Default { get; set; }
    public string Description { get; set; }

    public OrganizationEntity() { }
  }

  public class PictureEntity : BaseEntity
  {
    [MaxLength(500)]
    public string ImagePath { get; set; }
    public string Description { get; set; }
    [MaxLength(500)]
    public string Str1 { get; set; }
    public int ItemId { get; set; }
    /// <summary>
    /// A plain flag per picture; no constraint limits one Default picture per ItemId.
    /// </summary>
    public bool Default { get; set; }
    public bool ReportPrint { get; set; }
    public PictureEntity() { }
  }

  public class ReportEntity : BaseEntity
  {
    [MaxLength(50)]
    public string Group { get; set; }
    /// <summary>
    /// Binary layout blob, grouped by Group and named by Name; this class does not interpret it.
    /// </summary>
    public byte[] Layout { get; set; }
    [MaxLength(500)]
    public string Name { get; set; }

    public ReportEntity() { }
  }

  public class SettingEntity : BaseEntity
  {
    /// <summary>
    /// Key carries no unique index here, so the same key can be stored more than once.
    /// </summary>
    public string Key { get; set; }
    public string Value { get; set; }
    public string Value2 { get; set; }
    public SettingEntity() { }
  }

  public class StateEntity : BaseEntity
  {
    [MaxLength(50)]
    public string Name { get; set; }

    [MaxLength(500)]
    public string Description { get; set; }

    /// <summary>
    /// The schema allows up to nine characters for this value.
    /// </summary>
    [MaxLength(9)]
    public string Color { set; get; }

    public StateEntity() { }
  }

  public class UserEntity : BaseEntity
  {
    public string Name { get; set; }
    public string Login { get; set; }
    public string Password { get; set; }

    public UserEntity() { }
  }
}
