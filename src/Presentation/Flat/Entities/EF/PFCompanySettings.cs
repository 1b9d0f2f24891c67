/*
 * Maps one row of the CompanySettings table to an entity object for Entity Framework Core, with
 * each column exposed as a property over a private field. Every property setter follows the same
 * path: it returns early when the value is unchanged, checks dates and decimals where they apply,
 * raises PropertyChanging, stores the value, raises PropertyChanged with the property name, and
 * asks the injected change-detection service to run. Seven navigation properties point to a
 * related PFCard, PFAccount or PFPaymentMethod. On read they ask the lazy loader to fill
 * themselves. On write they move this entity between the related objects' back-reference
 * collections and copy the related object's id into the matching foreign-key field. The
 * lazy-loading, load-notification and change-detection services live in non-serialized fields
 * filled through IEntityServices.SetServices or the second constructor, and each call through them
 * is skipped while its field is null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;


namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
using System;
using System.Collections.Generic;

/// <summary>
/// Serializable lets the whole entity go through binary serialization. The two events and the three
/// service fields are marked non-serialized, so a deserialized copy comes back with no subscribers
/// and no services. Lazy loading, load notification and change detection then stay off until
/// SetServices is called on the copy. Table maps the class to the CompanySettings table.
/// </summary>
[Serializable]
[Table("CompanySettings")]
public class PFCompanySettings : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
{

    #region Primitive Properties

    /// <summary>
    /// Backing field for the primary key. Inside this class only the RecordID setter and
    /// ResetEntityId write it, and IEntityServices.RealId reads it.
    /// </summary>
    int _RecordID;

    /// <summary>
    /// Key makes RecordID the entity's primary key, mapped to the RecordID column.
    /// </summary>
    [Mapped]
    [Key, Column("RecordID")]
    public int RecordID
    {
        get { return _RecordID; }
        set
        {
            // Every scalar setter starts with this inequality test, so assigning the value already
            // held raises no events and triggers no change detection. For example, setting
            // RecordID to 5 when it already holds 5 returns at once.
            if (_RecordID != value)
            {
                // PropertyChanging is raised before the field changes, so a listener can still
                // read the old value. PropertyChanged follows the assignment, and
                // ForceDetectChanges runs last, so anything it inspects already sees the new
                // value. Moving the assignment above SendPropertyChanging would hand
                // PropertyChanging listeners the new value instead.
                SendPropertyChanging();
                _RecordID = value;
                // The property name is passed as a string literal. Renaming the property without
                // updating this string makes PropertyChanged listeners receive the old name. The
                // same holds for every setter in the class.
                SendPropertyChanged("RecordID");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// Holds the row-version bytes read back from the database for this row.
    /// </summary>
    byte[] _ChangeCtr;

    /// <summary>
    /// Timestamp marks this column as a row version. The database generates it, and EF Core uses it
    /// as a concurrency token on update and delete, so saving fails with a concurrency error if the
    /// row changed after it was read.
    /// </summary>
    [Mapped]
    [Timestamp]
    [Column("ChangeCtr")]
    public byte[] ChangeCtr
    {
        get { return _ChangeCtr; }
        set
        {
            // Arrays compare by reference here. Assigning a new array with the same bytes still
            // counts as a change and raises both events, while changing bytes inside the current
            // array raises nothing.
            if (_ChangeCtr != value)
            {
                SendPropertyChanging();
                _ChangeCtr = value;
                SendPropertyChanged("ChangeCtr");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// The run of bool flags from CoInfo to PurgePurchDetail13 all use the plain setter pattern
    /// with no validation. Each one is false on a newly constructed entity until a value is set or
    /// loaded.
    /// </summary>
    bool _CoInfo;

    [Mapped]
    [Column("CoInfo")]
    public bool CoInfo
    {
        get { return _CoInfo; }
        set
        {
            if (_CoInfo != value)
            {
                SendPropertyChanging();
                _CoInfo = value;
                SendPropertyChanged("CoInfo");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _GLLinks;

    [Mapped]
    [Column("GLLinks")]
    public bool GLLinks
    {
        get { return _GLLinks; }
        set
        {
            if (_GLLinks != value)
            {
                SendPropertyChanging();
                _GLLinks = value;
                SendPropertyChanged("GLLinks");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _GLBalances;

    [Mapped]
    [Column("GLBalances")]
    public bool GLBalances
    {
        get { return _GLBalances; }
        set
        {
            if (_GLBalances != value)
            {
                SendPropertyChanging();
                _GLBalances = value;
                SendPropertyChanged("GLBalances");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _ARLinks;

    [Mapped]
    [Column("ARLinks")]
    public bool ARLinks
    {
        get { return _ARLinks; }
        set
        {
            if (_ARLinks != value)
            {
                SendPropertyChanging();
                _ARLinks = value;
                SendPropertyChanged("ARLinks");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _ARBalances;

    [Mapped]
    [Column("ARBalances")]
    public bool ARBalances
    {
        get { return _ARBalances; }
        set
        {
            if (_ARBalances != value)
            {
                SendPropertyChanging();
                _ARBalances = value;
                SendPropertyChanged("ARBalances");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _APLinks;

    [Mapped]
    [Column("APLinks")]
    public bool APLinks
    {
        get { return _APLinks; }
        set
        {
            if (_APLinks != value)
            {
                SendPropertyChanging();
                _APLinks = value;
                SendPropertyChanged("APLinks");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _APBalances;

    [Mapped]
    [Column("APBalances")]
    public bool APBalances
    {
        get { return _APBalances; }
        set
        {
            if (_APBalances != value)
            {
                SendPropertyChanging();
                _APBalances = value;
                SendPropertyChanged("APBalances");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _IBoxPacking;

    [Mapped]
    [Column("IBoxPacking")]
    public bool IBoxPacking
    {
        get { return _IBoxPacking; }
        set
        {
            if (_IBoxPacking != value)
            {
                SendPropertyChanging();
                _IBoxPacking = value;
                SendPropertyChanged("IBoxPacking");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _IBoxUnpacked;

    [Mapped]
    [Column("IBoxUnpacked")]
    public bool IBoxUnpacked
    {
        get { return _IBoxUnpacked; }
        set
        {
            if (_IBoxUnpacked != value)
            {
                SendPropertyChanging();
                _IBoxUnpacked = value;
                SendPropertyChanged("IBoxUnpacked");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _Purge13;

    [Mapped]
    [Column("Purge13")]
    public bool Purge13
    {
        get { return _Purge13; }
        set
        {
            if (_Purge13 != value)
            {
                SendPropertyChanging();
                _Purge13 = value;
                SendPropertyChanged("Purge13");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _UsedTransAssist;

    [Mapped]
    [Column("UsedTransAssist")]
    public bool UsedTransAssist
    {
        get { return _UsedTransAssist; }
        set
        {
            if (_UsedTransAssist != value)
            {
                SendPropertyChanging();
                _UsedTransAssist = value;
                SendPropertyChanged("UsedTransAssist");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _PurgeInvoice13;

    [Mapped]
    [Column("PurgeInvoice13")]
    public bool PurgeInvoice13
    {
        get { return _PurgeInvoice13; }
        set
        {
            if (_PurgeInvoice13 != value)
            {
                SendPropertyChanging();
                _PurgeInvoice13 = value;
                SendPropertyChanged("PurgeInvoice13");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _PurgePurchase13;

    [Mapped]
    [Column("PurgePurchase13")]
    public bool PurgePurchase13
    {
        get { return _PurgePurchase13; }
        set
        {
            if (_PurgePurchase13 != value)
            {
                SendPropertyChanging();
                _PurgePurchase13 = value;
                SendPropertyChanged("PurgePurchase13");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _PurgeInvDetail13;

    [Mapped]
    [Column("PurgeInvDetail13")]
    public bool PurgeInvDetail13
    {
        get { return _PurgeInvDetail13; }
        set
        {
            if (_PurgeInvDetail13 != value)
            {
                SendPropertyChanging();
                _PurgeInvDetail13 = value;
                SendPropertyChanged("PurgeInvDetail13");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _PurgePurchDetail13;

    [Mapped]
    [Column("PurgePurchDetail13")]
    public bool PurgePurchDetail13
    {
        get { return _PurgePurchDetail13; }
        set
        {
            if (_PurgePurchDetail13 != value)
            {
                SendPropertyChanging();
                _PurgePurchDetail13 = value;
                SendPropertyChanged("PurgePurchDetail13");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// Strings compare by value with !=, so assigning an equal but distinct string instance raises
    /// no events. Null and the empty string are different values, so switching between them does
    /// raise them.
    /// </summary>
    string _OscId;

    /// <summary>
    /// StringLength(256) gives the column its maximum length for EF and for data-annotation
    /// validation. The setter itself applies no length check and stores a longer string in the
    /// object as given.
    /// </summary>
    [Mapped]
    [StringLength(256)]
    [Column("OscId")]
    public string OscId
    {
        get { return _OscId; }
        set
        {
            if (_OscId != value)
            {
                SendPropertyChanging();
                _OscId = value;
                SendPropertyChanged("OscId");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    string _BackupDirName;

    [Mapped]
    [StringLength(256)]
    [Column("BackupDirName")]
    public string BackupDirName
    {
        get { return _BackupDirName; }
        set
        {
            if (_BackupDirName != value)
            {
                SendPropertyChanging();
                _BackupDirName = value;
                SendPropertyChanged("BackupDirName");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// The Last...Number integers from here to LastPurchInvoiceNumber, and later LastSlipNumber,
    /// LastReceiptNumber and LastPaymentNumber, are plain stored values. No setter increments,
    /// compares or bounds them, so any int is accepted, including zero or a negative.
    /// </summary>
    int _LastGeneralJournalNumber;

    [Mapped]
    [Column("LastGeneralJournalNumber")]
    public int LastGeneralJournalNumber
    {
        get { return _LastGeneralJournalNumber; }
        set
        {
            if (_LastGeneralJournalNumber != value)
            {
                SendPropertyChanging();
                _LastGeneralJournalNumber = value;
                SendPropertyChanged("LastGeneralJournalNumber");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    int _LastSalesJournalNumber;

    [Mapped]
    [Column("LastSalesJournalNumber")]
    public int LastSalesJournalNumber
    {
        get { return _LastSalesJournalNumber; }
        set
        {
            if (_LastSalesJournalNumber != value)
            {
                SendPropertyChanging();
                _LastSalesJournalNumber = value;
                SendPropertyChanged("LastSalesJournalNumber");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    int _LastPurchJournalNumber;

    [Mapped]
    [Column("LastPurchJournalNumber")]
    public int LastPurchJournalNumber
    {
        get { return _LastPurchJournalNumber; }
        set
        {
            if (_LastPurchJournalNumber != value)
            {
                SendPropertyChanging();
                _LastPurchJournalNumber = value;
                SendPropertyChanged("LastPurchJournalNumber");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    int _LastCashDispNumber;

    [Mapped]
    [Column("LastCashDispNumber")]
    public int LastCashDispNumber
    {
        get { return _LastCashDispNumber; }
        set
        {
            if (_LastCashDispNumber != value)
            {
                SendPropertyChanging();
                _LastCashDispNumber = value;
                SendPropertyChanged("LastCashDispNumber");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    int _LastCashReceiptNumber;

    [Mapped]
    [Column("LastCashReceiptNumber")]
    public int LastCashReceiptNumber
    {
        get { return _LastCashReceiptNumber; }
        set
        {
            if (_LastCashReceiptNumber != value)
            {
                SendPropertyChanging();
                _LastCashReceiptNumber = value;
                SendPropertyChanged("LastCashReceiptNumber");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    int _LastInventoryJournalNumber;

    [Mapped]
    [Column("LastInventoryJournalNumber")]
    public int LastInventoryJournalNumber
    {
        get { return _LastInventoryJournalNumber; }
        set
        {
            if (_LastInventoryJournalNumber != value)
            {
                SendPropertyChanging();
                _LastInventoryJournalNumber = value;
                SendPropertyChanged("LastInventoryJournalNumber");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    int _LastSaleInvoiceNumber;

    [Mapped]
    [Column("LastSaleInvoiceNumber")]
    public int LastSaleInvoiceNumber
    {
        get { return _LastSaleInvoiceNumber; }
        set
        {
            if (_LastSaleInvoiceNumber != value)
            {
                SendPropertyChanging();
                _LastSaleInvoiceNumber = value;
                SendPropertyChanged("LastSaleInvoiceNumber");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    int _LastPurchInvoiceNumber;

    [Mapped]
    [Column("LastPurchInvoiceNumber")]
    public int LastPurchInvoiceNumber
    {
        get { return _LastPurchInvoiceNumber; }
        set
        {
            if (_LastPurchInvoiceNumber != value)
            {
                SendPropertyChanging();
                _LastPurchInvoiceNumber = value;
                SendPropertyChanged("LastPurchInvoiceNumber");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// Every nullable DateTime property in this class uses the same setter shape as PurgeDate. That
    /// shape is the equality test, a range check for non-null values, then the usual events and
    /// change detection.
    /// </summary>
    DateTime? _PurgeDate;

    /// <summary>
    /// TypeName datetime maps the column to SQL Server's datetime type. That type covers a narrower
    /// range than DateTime, so the setter checks the SqlDateTime bounds rather than the full
    /// DateTime range.
    /// </summary>
    [Mapped]
    [Column("PurgeDate", TypeName = "datetime")]
    public DateTime? PurgeDate
    {
        get { return _PurgeDate; }
        set
        {
            // Nullable comparison treats two nulls as equal, so setting null on a field that is
            // already null does nothing. The equality test also runs before the range check, so
            // reassigning the current value skips validation.
            if (_PurgeDate != value)
            {
                // A null value skips the range check, so clearing the date is always accepted.
                if (value != null)
                {
                    // SqlDateTime.MinValue and MaxValue are the bounds of the datetime column
                    // type. For example, default(DateTime), which is in year 1, lies below
                    // MinValue and throws. DateTime.MaxValue also throws, because its time of day
                    // runs past SqlDateTime.MaxValue's last millisecond. A current timestamp
                    // passes.
                    if (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value)
                    {
                        // The exception is thrown before SendPropertyChanging, so a rejected date
                        // leaves the field unchanged and raises no events or change detection. The
                        // exception carries the message "Invalid Date", the rejected value and
                        // error code 10012 cast to ExceptionCodes.
                        throw new HuxleyDataException((ExceptionCodes)10012, "Invalid Date", value);
                    }
                }
                SendPropertyChanging();
                _PurgeDate = value;
                SendPropertyChanged("PurgeDate");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    DateTime? _LastBackupDate;

    [Mapped]
    [Column("LastBackupDate", TypeName = "datetime")]
    public DateTime? LastBackupDate
    {
        get { return _LastBackupDate; }
        set
        {
            if (_LastBackupDate != value)
            {
                if (value != null)
                {
                    if (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException((ExceptionCodes)10012, "Invalid Date", value);
                    }
                }
                SendPropertyChanging();
                _LastBackupDate = value;
                SendPropertyChanged("LastBackupDate");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _NeedTALExport;

    [Mapped]
    [Column("NeedTALExport")]
    public bool NeedTALExport
    {
        get { return _NeedTALExport; }
        set
        {
            if (_NeedTALExport != value)
            {
                SendPropertyChanging();
                _NeedTALExport = value;
                SendPropertyChanged("NeedTALExport");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// BusinessWeek has no Timestamp attribute, so it is an ordinary stored column written through
    /// this setter. It follows the same reference comparison as ChangeCtr. No setter in this class
    /// derives it from the IsSundayBusinessDay to IsSaturdayBusinessDay flags or the other way
    /// round.
    /// </summary>
    byte[] _BusinessWeek;

    [Mapped]
    [Column("BusinessWeek")]
    public byte[] BusinessWeek
    {
        get { return _BusinessWeek; }
        set
        {
            if (_BusinessWeek != value)
            {
                SendPropertyChanging();
                _BusinessWeek = value;
                SendPropertyChanged("BusinessWeek");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    int _LastSlipNumber;

    [Mapped]
    [Column("LastSlipNumber")]
    public int LastSlipNumber
    {
        get { return _LastSlipNumber; }
        set
        {
            if (_LastSlipNumber != value)
            {
                SendPropertyChanging();
                _LastSlipNumber = value;
                SendPropertyChanged("LastSlipNumber");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    DateTime? _LastVerificationDate;

    [Mapped]
    [Column("LastVerificationDate", TypeName = "datetime")]
    public DateTime? LastVerificationDate
    {
        get { return _LastVerificationDate; }
        set
        {
            if (_LastVerificationDate != value)
            {
                if (value != null)
                {
                    if (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException((ExceptionCodes)10012, "Invalid Date", value);
                    }
                }
                SendPropertyChanging();
                _LastVerificationDate = value;
                SendPropertyChanged("LastVerificationDate");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    int _LastReceiptNumber;

    [Mapped]
    [Column("LastReceiptNumber")]
    public int LastReceiptNumber
    {
        get { return _LastReceiptNumber; }
        set
        {
            if (_LastReceiptNumber != value)
            {
                SendPropertyChanging();
                _LastReceiptNumber = value;
                SendPropertyChanged("LastReceiptNumber");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// The three decimal rate and cost properties share one setter shape: an equality test, then a
    /// precision check before any event is raised.
    /// </summary>
    decimal _DefaultCustomerBillingRate;

    [Mapped]
    [Column("DefaultCustomerBillingRate")]
    public decimal DefaultCustomerBillingRate
    {
        get { return _DefaultCustomerBillingRate; }
        set
        {
            if (_DefaultCustomerBillingRate != value)
            {
                // ConvertToPrecScale is called only as a check, and its result is discarded, so
                // the field keeps the decimal exactly as given. The call throws when the value
                // cannot be held at precision 19 with scale 6, which leaves 13 digits before the
                // decimal point. For example, 1234567890123.5m passes, while 12345678901234m (14
                // integer digits) fails.
                try
                {
                    SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                }
                catch (Exception e)
                {
                    // A failure of any exception type from the check is wrapped in a
                    // HuxleyDataException with code 10012 and the original exception. The setter
                    // stops there, before raising events or storing the value.
                    throw new HuxleyDataException((ExceptionCodes)10012, e);
                }

                SendPropertyChanging();
                _DefaultCustomerBillingRate = value;
                SendPropertyChanged("DefaultCustomerBillingRate");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// DefaultSupplierBillingRate uses the same 19,6 check as DefaultCustomerBillingRate. A value
    /// rejected for one is rejected for the other.
    /// </summary>
    decimal _DefaultSupplierBillingRate;

    [Mapped]
    [Column("DefaultSupplierBillingRate")]
    public decimal DefaultSupplierBillingRate
    {
        get { return _DefaultSupplierBillingRate; }
        set
        {
            if (_DefaultSupplierBillingRate != value)
            {
                try
                {
                    SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                }
                catch (Exception e)
                {
                    throw new HuxleyDataException((ExceptionCodes)10012, e);
                }

                SendPropertyChanging();
                _DefaultSupplierBillingRate = value;
                SendPropertyChanged("DefaultSupplierBillingRate");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    decimal _DefaultSupplierCostPerHour;

    [Mapped]
    [Column("DefaultSupplierCostPerHour")]
    public decimal DefaultSupplierCostPerHour
    {
        get { return _DefaultSupplierCostPerHour; }
        set
        {
            if (_DefaultSupplierCostPerHour != value)
            {
                try
                {
                    SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                }
                catch (Exception e)
                {
                    throw new HuxleyDataException((ExceptionCodes)10012, e);
                }

                SendPropertyChanging();
                _DefaultSupplierCostPerHour = value;
                SendPropertyChanged("DefaultSupplierCostPerHour");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// DefaultSaleLayout and DefaultPurchaseLayout are stored as raw short values with no range
    /// check. Any short, including zero or a negative, is accepted.
    /// </summary>
    short _DefaultSaleLayout;

    [Mapped]
    [Column("DefaultSaleLayout")]
    public short DefaultSaleLayout
    {
        get { return _DefaultSaleLayout; }
        set
        {
            if (_DefaultSaleLayout != value)
            {
                SendPropertyChanging();
                _DefaultSaleLayout = value;
                SendPropertyChanged("DefaultSaleLayout");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    short _DefaultPurchaseLayout;

    [Mapped]
    [Column("DefaultPurchaseLayout")]
    public short DefaultPurchaseLayout
    {
        get { return _DefaultPurchaseLayout; }
        set
        {
            if (_DefaultPurchaseLayout != value)
            {
                SendPropertyChanging();
                _DefaultPurchaseLayout = value;
                SendPropertyChanged("DefaultPurchaseLayout");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// AOEntityId is a plain int and holds 0 on a new entity. AOAccountantId below is nullable, so
    /// null is a valid stored value there.
    /// </summary>
    int _AOEntityId;

    [Mapped]
    [Column("AOEntityId")]
    public int AOEntityId
    {
        get { return _AOEntityId; }
        set
        {
            if (_AOEntityId != value)
            {
                SendPropertyChanging();
                _AOEntityId = value;
                SendPropertyChanged("AOEntityId");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    int? _AOAccountantId;

    [Mapped]
    [Column("AOAccountantId")]
    public int? AOAccountantId
    {
        get { return _AOAccountantId; }
        set
        {
            if (_AOAccountantId != value)
            {
                SendPropertyChanging();
                _AOAccountantId = value;
                SendPropertyChanged("AOAccountantId");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    int _LastPaymentNumber;

    [Mapped]
    [Column("LastPaymentNumber")]
    public int LastPaymentNumber
    {
        get { return _LastPaymentNumber; }
        set
        {
            if (_LastPaymentNumber != value)
            {
                SendPropertyChanging();
                _LastPaymentNumber = value;
                SendPropertyChanged("LastPaymentNumber");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    DateTime? _PurgeSalesDate;

    [Mapped]
    [Column("PurgeSalesDate", TypeName = "datetime")]
    public DateTime? PurgeSalesDate
    {
        get { return _PurgeSalesDate; }
        set
        {
            if (_PurgeSalesDate != value)
            {
                if (value != null)
                {
                    if (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException((ExceptionCodes)10012, "Invalid Date", value);
                    }
                }
                SendPropertyChanging();
                _PurgeSalesDate = value;
                SendPropertyChanged("PurgeSalesDate");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    DateTime? _PurgePurchasesDate;

    [Mapped]
    [Column("PurgePurchasesDate", TypeName = "datetime")]
    public DateTime? PurgePurchasesDate
    {
        get { return _PurgePurchasesDate; }
        set
        {
            if (_PurgePurchasesDate != value)
            {
                if (value != null)
                {
                    if (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException((ExceptionCodes)10012, "Invalid Date", value);
                    }
                }
                SendPropertyChanging();
                _PurgePurchasesDate = value;
                SendPropertyChanged("PurgePurchasesDate");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    DateTime? _PurgeSaleDetailsDate;

    [Mapped]
    [Column("PurgeSaleDetailsDate", TypeName = "datetime")]
    public DateTime? PurgeSaleDetailsDate
    {
        get { return _PurgeSaleDetailsDate; }
        set
        {
            if (_PurgeSaleDetailsDate != value)
            {
                if (value != null)
                {
                    if (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException((ExceptionCodes)10012, "Invalid Date", value);
                    }
                }
                SendPropertyChanging();
                _PurgeSaleDetailsDate = value;
                SendPropertyChanged("PurgeSaleDetailsDate");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    DateTime? _PurgePurchaseDetailsDate;

    [Mapped]
    [Column("PurgePurchaseDetailsDate", TypeName = "datetime")]
    public DateTime? PurgePurchaseDetailsDate
    {
        get { return _PurgePurchaseDetailsDate; }
        set
        {
            if (_PurgePurchaseDetailsDate != value)
            {
                if (value != null)
                {
                    if (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException((ExceptionCodes)10012, "Invalid Date", value);
                    }
                }
                SendPropertyChanging();
                _PurgePurchaseDetailsDate = value;
                SendPropertyChanged("PurgePurchaseDetailsDate");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    int _OSCConnectionId;

    [Mapped]
    [Column("OSCConnectionId")]
    public int OSCConnectionId
    {
        get { return _OSCConnectionId; }
        set
        {
            if (_OSCConnectionId != value)
            {
                SendPropertyChanging();
                _OSCConnectionId = value;
                SendPropertyChanged("OSCConnectionId");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// NumberCurrentIBoxConnections is stored as given. Nothing in this class increments or bounds
    /// it, so negative values are accepted.
    /// </summary>
    short _NumberCurrentIBoxConnections;

    [Mapped]
    [Column("NumberCurrentIBoxConnections")]
    public short NumberCurrentIBoxConnections
    {
        get { return _NumberCurrentIBoxConnections; }
        set
        {
            if (_NumberCurrentIBoxConnections != value)
            {
                SendPropertyChanging();
                _NumberCurrentIBoxConnections = value;
                SendPropertyChanged("NumberCurrentIBoxConnections");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// The CurrencyFormat properties from here to CurrencyFormatNumberOfDigitsInGroup are stored
    /// independently. No setter checks one against another, for instance the decimal symbol against
    /// the digit-grouping symbol.
    /// </summary>
    string _CurrencyFormatCode;

    /// <summary>
    /// StringLength(3) sizes the column. The setter accepts any string, including null, empty or
    /// longer values.
    /// </summary>
    [Mapped]
    [StringLength(3)]
    [Column("CurrencyFormatCode")]
    public string CurrencyFormatCode
    {
        get { return _CurrencyFormatCode; }
        set
        {
            if (_CurrencyFormatCode != value)
            {
                SendPropertyChanging();
                _CurrencyFormatCode = value;
                SendPropertyChanged("CurrencyFormatCode");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    string _CurrencyFormatName;

    [Mapped]
    [StringLength(30)]
    [Column("CurrencyFormatName")]
    public string CurrencyFormatName
    {
        get { return _CurrencyFormatName; }
        set
        {
            if (_CurrencyFormatName != value)
            {
                SendPropertyChanging();
                _CurrencyFormatName = value;
                SendPropertyChanged("CurrencyFormatName");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    string _CurrencyFormatSymbol;

    [Mapped]
    [StringLength(4)]
    [Column("CurrencyFormatSymbol")]
    public string CurrencyFormatSymbol
    {
        get { return _CurrencyFormatSymbol; }
        set
        {
            if (_CurrencyFormatSymbol != value)
            {
                SendPropertyChanging();
                _CurrencyFormatSymbol = value;
                SendPropertyChanged("CurrencyFormatSymbol");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// The ...Internal currency-format values are kept as raw ints. The setter applies no range or
    /// enum check, so whatever reads them must handle any int.
    /// </summary>
    int _CurrencyFormatPositionOfCurrencySymbolInternal;

    [Mapped]
    [Column("CurrencyFormatPositionOfCurrencySymbolInternal")]
    public int CurrencyFormatPositionOfCurrencySymbolInternal
    {
        get { return _CurrencyFormatPositionOfCurrencySymbolInternal; }
        set
        {
            if (_CurrencyFormatPositionOfCurrencySymbolInternal != value)
            {
                SendPropertyChanging();
                _CurrencyFormatPositionOfCurrencySymbolInternal = value;
                SendPropertyChanged("CurrencyFormatPositionOfCurrencySymbolInternal");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    int _CurrencyFormatNegativeNumberFormatInternal;

    [Mapped]
    [Column("CurrencyFormatNegativeNumberFormatInternal")]
    public int CurrencyFormatNegativeNumberFormatInternal
    {
        get { return _CurrencyFormatNegativeNumberFormatInternal; }
        set
        {
            if (_CurrencyFormatNegativeNumberFormatInternal != value)
            {
                SendPropertyChanging();
                _CurrencyFormatNegativeNumberFormatInternal = value;
                SendPropertyChanged("CurrencyFormatNegativeNumberFormatInternal");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// StringLength(1) sizes the column for a single character. The setter still accepts null, the
    /// empty string or a longer string unchanged.
    /// </summary>
    string _CurrencyFormatDecimalSymbol;

    [Mapped]
    [StringLength(1)]
    [Column("CurrencyFormatDecimalSymbol")]
    public string CurrencyFormatDecimalSymbol
    {
        get { return _CurrencyFormatDecimalSymbol; }
        set
        {
            if (_CurrencyFormatDecimalSymbol != value)
            {
                SendPropertyChanging();
                _CurrencyFormatDecimalSymbol = value;
                SendPropertyChanged("CurrencyFormatDecimalSymbol");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _CurrencyFormatDisplayLeadingZeros;

    [Mapped]
    [Column("CurrencyFormatDisplayLeadingZeros")]
    public bool CurrencyFormatDisplayLeadingZeros
    {
        get { return _CurrencyFormatDisplayLeadingZeros; }
        set
        {
            if (_CurrencyFormatDisplayLeadingZeros != value)
            {
                SendPropertyChanging();
                _CurrencyFormatDisplayLeadingZeros = value;
                SendPropertyChanged("CurrencyFormatDisplayLeadingZeros");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// The digit counts are plain ints with no bound in the setter. A negative or very large count
    /// is stored as given.
    /// </summary>
    int _CurrencyFormatNumberOfDigitsAfterDecimal;

    [Mapped]
    [Column("CurrencyFormatNumberOfDigitsAfterDecimal")]
    public int CurrencyFormatNumberOfDigitsAfterDecimal
    {
        get { return _CurrencyFormatNumberOfDigitsAfterDecimal; }
        set
        {
            if (_CurrencyFormatNumberOfDigitsAfterDecimal != value)
            {
                SendPropertyChanging();
                _CurrencyFormatNumberOfDigitsAfterDecimal = value;
                SendPropertyChanged("CurrencyFormatNumberOfDigitsAfterDecimal");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    string _CurrencyFormatDigitGroupingSymbol;

    [Mapped]
    [StringLength(1)]
    [Column("CurrencyFormatDigitGroupingSymbol")]
    public string CurrencyFormatDigitGroupingSymbol
    {
        get { return _CurrencyFormatDigitGroupingSymbol; }
        set
        {
            if (_CurrencyFormatDigitGroupingSymbol != value)
            {
                SendPropertyChanging();
                _CurrencyFormatDigitGroupingSymbol = value;
                SendPropertyChanged("CurrencyFormatDigitGroupingSymbol");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    int _CurrencyFormatNumberOfDigitsInGroup;

    [Mapped]
    [Column("CurrencyFormatNumberOfDigitsInGroup")]
    public int CurrencyFormatNumberOfDigitsInGroup
    {
        get { return _CurrencyFormatNumberOfDigitsInGroup; }
        set
        {
            if (_CurrencyFormatNumberOfDigitsInGroup != value)
            {
                SendPropertyChanging();
                _CurrencyFormatNumberOfDigitsInGroup = value;
                SendPropertyChanged("CurrencyFormatNumberOfDigitsInGroup");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _BackupTemplate;

    [Mapped]
    [Column("BackupTemplate")]
    public bool BackupTemplate
    {
        get { return _BackupTemplate; }
        set
        {
            if (_BackupTemplate != value)
            {
                SendPropertyChanging();
                _BackupTemplate = value;
                SendPropertyChanged("BackupTemplate");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _DisplayFormFilter;

    [Mapped]
    [Column("DisplayFormFilter")]
    public bool DisplayFormFilter
    {
        get { return _DisplayFormFilter; }
        set
        {
            if (_DisplayFormFilter != value)
            {
                SendPropertyChanging();
                _DisplayFormFilter = value;
                SendPropertyChanged("DisplayFormFilter");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _DisableProcessPayrollWarning;

    [Mapped]
    [Column("DisableProcessPayrollWarning")]
    public bool DisableProcessPayrollWarning
    {
        get { return _DisableProcessPayrollWarning; }
        set
        {
            if (_DisableProcessPayrollWarning != value)
            {
                SendPropertyChanging();
                _DisableProcessPayrollWarning = value;
                SendPropertyChanged("DisableProcessPayrollWarning");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// The three prefix properties each allow two characters in the column. Like every string here,
    /// the setter does not trim or check them.
    /// </summary>
    string _GeneralAccountingPrefix;

    [Mapped]
    [StringLength(2)]
    [Column("GeneralAccountingPrefix")]
    public string GeneralAccountingPrefix
    {
        get { return _GeneralAccountingPrefix; }
        set
        {
            if (_GeneralAccountingPrefix != value)
            {
                SendPropertyChanging();
                _GeneralAccountingPrefix = value;
                SendPropertyChanged("GeneralAccountingPrefix");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    string _CashReceiptPrefix;

    [Mapped]
    [StringLength(2)]
    [Column("CashReceiptPrefix")]
    public string CashReceiptPrefix
    {
        get { return _CashReceiptPrefix; }
        set
        {
            if (_CashReceiptPrefix != value)
            {
                SendPropertyChanging();
                _CashReceiptPrefix = value;
                SendPropertyChanged("CashReceiptPrefix");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    string _InventoryPrefix;

    [Mapped]
    [StringLength(2)]
    [Column("InventoryPrefix")]
    public string InventoryPrefix
    {
        get { return _InventoryPrefix; }
        set
        {
            if (_InventoryPrefix != value)
            {
                SendPropertyChanging();
                _InventoryPrefix = value;
                SendPropertyChanged("InventoryPrefix");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _Lock13;

    [Mapped]
    [Column("Lock13")]
    public bool Lock13
    {
        get { return _Lock13; }
        set
        {
            if (_Lock13 != value)
            {
                SendPropertyChanging();
                _Lock13 = value;
                SendPropertyChanged("Lock13");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// The property names start with an upper-case Is, but the Column attributes map them to
    /// lower-case isSundayBusinessDay and so on. A rename keeps the same column as long as the
    /// Column attribute stays.
    /// </summary>
    bool _IsSundayBusinessDay;

    [Mapped]
    [Column("isSundayBusinessDay")]
    public bool IsSundayBusinessDay
    {
        get { return _IsSundayBusinessDay; }
        set
        {
            if (_IsSundayBusinessDay != value)
            {
                SendPropertyChanging();
                _IsSundayBusinessDay = value;
                SendPropertyChanged("IsSundayBusinessDay");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _IsMondayBusinessDay;

    [Mapped]
    [Column("isMondayBusinessDay")]
    public bool IsMondayBusinessDay
    {
        get { return _IsMondayBusinessDay; }
        set
        {
            if (_IsMondayBusinessDay != value)
            {
                SendPropertyChanging();
                _IsMondayBusinessDay = value;
                SendPropertyChanged("IsMondayBusinessDay");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _IsTuesdayBusinessDay;

    [Mapped]
    [Column("isTuesdayBusinessDay")]
    public bool IsTuesdayBusinessDay
    {
        get { return _IsTuesdayBusinessDay; }
        set
        {
            if (_IsTuesdayBusinessDay != value)
            {
                SendPropertyChanging();
                _IsTuesdayBusinessDay = value;
                SendPropertyChanged("IsTuesdayBusinessDay");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _IsWednesdayBusinessDay;

    [Mapped]
    [Column("isWednesdayBusinessDay")]
    public bool IsWednesdayBusinessDay
    {
        get { return _IsWednesdayBusinessDay; }
        set
        {
            if (_IsWednesdayBusinessDay != value)
            {
                SendPropertyChanging();
                _IsWednesdayBusinessDay = value;
                SendPropertyChanged("IsWednesdayBusinessDay");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _IsThursdayBusinessDay;

    [Mapped]
    [Column("isThursdayBusinessDay")]
    public bool IsThursdayBusinessDay
    {
        get { return _IsThursdayBusinessDay; }
        set
        {
            if (_IsThursdayBusinessDay != value)
            {
                SendPropertyChanging();
                _IsThursdayBusinessDay = value;
                SendPropertyChanged("IsThursdayBusinessDay");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _IsFridayBusinessDay;

    [Mapped]
    [Column("isFridayBusinessDay")]
    public bool IsFridayBusinessDay
    {
        get { return _IsFridayBusinessDay; }
        set
        {
            if (_IsFridayBusinessDay != value)
            {
                SendPropertyChanging();
                _IsFridayBusinessDay = value;
                SendPropertyChanged("IsFridayBusinessDay");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _IsSaturdayBusinessDay;

    [Mapped]
    [Column("isSaturdayBusinessDay")]
    public bool IsSaturdayBusinessDay
    {
        get { return _IsSaturdayBusinessDay; }
        set
        {
            if (_IsSaturdayBusinessDay != value)
            {
                SendPropertyChanging();
                _IsSaturdayBusinessDay = value;
                SendPropertyChanged("IsSaturdayBusinessDay");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// StringLength(50) sizes the column. The setter compares by string value only.
    /// </summary>
    string _BankFeedTranslatorId;

    [Mapped]
    [StringLength(50)]
    [Column("BankFeedTranslatorId")]
    public string BankFeedTranslatorId
    {
        get { return _BankFeedTranslatorId; }
        set
        {
            if (_BankFeedTranslatorId != value)
            {
                SendPropertyChanging();
                _BankFeedTranslatorId = value;
                SendPropertyChanged("BankFeedTranslatorId");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// Nullable long, so null and 0 are distinct stored values. The lifted != test treats null
    /// versus 0 as a change.
    /// </summary>
    long? _BankFeedLastBalanceId;

    [Mapped]
    [Column("BankFeedLastBalanceId")]
    public long? BankFeedLastBalanceId
    {
        get { return _BankFeedLastBalanceId; }
        set
        {
            if (_BankFeedLastBalanceId != value)
            {
                SendPropertyChanging();
                _BankFeedLastBalanceId = value;
                SendPropertyChanged("BankFeedLastBalanceId");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// Subject to the same datetime range check and exception as PurgeDate.
    /// </summary>
    DateTime? _BankFeedLastRequest;

    [Mapped]
    [Column("BankFeedLastRequest", TypeName = "datetime")]
    public DateTime? BankFeedLastRequest
    {
        get { return _BankFeedLastRequest; }
        set
        {
            if (_BankFeedLastRequest != value)
            {
                if (value != null)
                {
                    if (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException((ExceptionCodes)10012, "Invalid Date", value);
                    }
                }
                SendPropertyChanging();
                _BankFeedLastRequest = value;
                SendPropertyChanged("BankFeedLastRequest");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _RegisteredForSuper;

    [Mapped]
    [Column("RegisteredForSuper")]
    public bool RegisteredForSuper
    {
        get { return _RegisteredForSuper; }
        set
        {
            if (_RegisteredForSuper != value)
            {
                SendPropertyChanging();
                _RegisteredForSuper = value;
                SendPropertyChanged("RegisteredForSuper");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// SuperStatus and SuperServiceStatus hold raw ints. Nothing in this class maps them to named
    /// values or limits their range.
    /// </summary>
    int _SuperStatus;

    [Mapped]
    [Column("SuperStatus")]
    public int SuperStatus
    {
        get { return _SuperStatus; }
        set
        {
            if (_SuperStatus != value)
            {
                SendPropertyChanging();
                _SuperStatus = value;
                SendPropertyChanged("SuperStatus");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    int _SuperServiceStatus;

    [Mapped]
    [Column("SuperServiceStatus")]
    public int SuperServiceStatus
    {
        get { return _SuperServiceStatus; }
        set
        {
            if (_SuperServiceStatus != value)
            {
                SendPropertyChanging();
                _SuperServiceStatus = value;
                SendPropertyChanged("SuperServiceStatus");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// Subject to the same datetime range check and exception as PurgeDate.
    /// </summary>
    DateTime? _SmartBillsLastRequest;

    [Mapped]
    [Column("SmartBillsLastRequest", TypeName = "datetime")]
    public DateTime? SmartBillsLastRequest
    {
        get { return _SmartBillsLastRequest; }
        set
        {
            if (_SmartBillsLastRequest != value)
            {
                if (value != null)
                {
                    if (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException((ExceptionCodes)10012, "Invalid Date", value);
                    }
                }
                SendPropertyChanging();
                _SmartBillsLastRequest = value;
                SendPropertyChanged("SmartBillsLastRequest");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    bool _ExcludeARLForms;

    [Mapped]
    [Column("ExcludeARLForms")]
    public bool ExcludeARLForms
    {
        get { return _ExcludeARLForms; }
        set
        {
            if (_ExcludeARLForms != value)
            {
                SendPropertyChanging();
                _ExcludeARLForms = value;
                SendPropertyChanged("ExcludeARLForms");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// This nullable key is written in two ways. One is this setter, which raises events. The other
    /// is the Card setter, which copies the card's RealId straight into the field without raising
    /// PropertyChanged for DefaultSalespersonRecordId. This setter leaves _Card as it is, so
    /// afterwards the id and a previously loaded Card can refer to different records.
    /// </summary>
    int? _DefaultSalespersonRecordId;

    [Mapped]
    [Column("DefaultSalespersonRecordId")]
    public int? DefaultSalespersonRecordId
    {
        get { return _DefaultSalespersonRecordId; }
        set
        {
            if (_DefaultSalespersonRecordId != value)
            {

                SendPropertyChanging();
                _DefaultSalespersonRecordId = value;
                SendPropertyChanged("DefaultSalespersonRecordId");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// Also written directly by the DefaultCustomerAccountRecord setter, without events for this
    /// property. Setting it here does not touch that navigation.
    /// </summary>
    int? _DefaultCustomerAccountRecordId;

    [Mapped]
    [Column("DefaultCustomerAccountRecordId")]
    public int? DefaultCustomerAccountRecordId
    {
        get { return _DefaultCustomerAccountRecordId; }
        set
        {
            if (_DefaultCustomerAccountRecordId != value)
            {

                SendPropertyChanging();
                _DefaultCustomerAccountRecordId = value;
                SendPropertyChanged("DefaultCustomerAccountRecordId");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// Also written directly by the DefaultSupplierAccountRecord setter. Setting it here leaves
    /// that navigation as it was.
    /// </summary>
    int? _DefaultSupplierAccountRecordId;

    [Mapped]
    [Column("DefaultSupplierAccountRecordId")]
    public int? DefaultSupplierAccountRecordId
    {
        get { return _DefaultSupplierAccountRecordId; }
        set
        {
            if (_DefaultSupplierAccountRecordId != value)
            {

                SendPropertyChanging();
                _DefaultSupplierAccountRecordId = value;
                SendPropertyChanged("DefaultSupplierAccountRecordId");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// Also written directly by the PaymentMethod navigation setter rather than by a navigation of
    /// the same name. Setting it here leaves PaymentMethod unchanged.
    /// </summary>
    int? _DefaultCustomerPaymentMethodRecordId;

    [Mapped]
    [Column("DefaultCustomerPaymentMethodRecordId")]
    public int? DefaultCustomerPaymentMethodRecordId
    {
        get { return _DefaultCustomerPaymentMethodRecordId; }
        set
        {
            if (_DefaultCustomerPaymentMethodRecordId != value)
            {

                SendPropertyChanging();
                _DefaultCustomerPaymentMethodRecordId = value;
                SendPropertyChanged("DefaultCustomerPaymentMethodRecordId");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// Also written directly by the DefaultSupplierPaymentMethodRecord setter. Setting it here
    /// leaves that navigation unchanged.
    /// </summary>
    int? _DefaultSupplierPaymentMethodRecordId;

    [Mapped]
    [Column("DefaultSupplierPaymentMethodRecordId")]
    public int? DefaultSupplierPaymentMethodRecordId
    {
        get { return _DefaultSupplierPaymentMethodRecordId; }
        set
        {
            if (_DefaultSupplierPaymentMethodRecordId != value)
            {

                SendPropertyChanging();
                _DefaultSupplierPaymentMethodRecordId = value;
                SendPropertyChanged("DefaultSupplierPaymentMethodRecordId");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// Also written directly by the SuperPaymentAccountRecord setter. Setting it here leaves that
    /// navigation unchanged.
    /// </summary>
    int? _SuperPaymentAccountRecordId;

    [Mapped]
    [Column("SuperPaymentAccountRecordId")]
    public int? SuperPaymentAccountRecordId
    {
        get { return _SuperPaymentAccountRecordId; }
        set
        {
            if (_SuperPaymentAccountRecordId != value)
            {

                SendPropertyChanging();
                _SuperPaymentAccountRecordId = value;
                SendPropertyChanged("SuperPaymentAccountRecordId");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// Also written directly by the Account navigation setter. Setting it here leaves Account
    /// unchanged.
    /// </summary>
    int? _ACHPaymentAccountRecordId;

    [Mapped]
    [Column("ACHPaymentAccountRecordId")]
    public int? ACHPaymentAccountRecordId
    {
        get { return _ACHPaymentAccountRecordId; }
        set
        {
            if (_ACHPaymentAccountRecordId != value)
            {

                SendPropertyChanging();
                _ACHPaymentAccountRecordId = value;
                SendPropertyChanged("ACHPaymentAccountRecordId");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    #endregion

    #region Navigation Properties

    /// <summary>
    /// Holds the related card behind DefaultSalespersonRecordId. It is null until it is loaded or
    /// assigned.
    /// </summary>
    PFCard _Card;

    [Mapped]
    public PFCard Card
    {
        get
        {
            // Lazy loading runs first, so the load invoker and the caller both get the loaded
            // card. With no services set, the getter returns whatever the field holds, which can
            // be null even when DefaultSalespersonRecordId has a value.
            _LazyLoader?.Load(this, "Card");
            // The current value, possibly null, is passed to the load invoker after loading. This
            // is skipped when no invoker is set.
            _LoadInvoker?.Invoke(_Card);
            return _Card;
        }
        set
        {
            // Reference equality decides whether anything happens. Assigning a different object
            // for the same row still detaches the old one and attaches the new one, while
            // assigning the same instance does nothing.
            if (!ReferenceEquals(_Card, value))
            {
                var previousValue = _Card;
                // PropertyChanging fires before either side of the relationship is touched, so
                // listeners still see the old card linked.
                SendPropertyChanging();
                if (previousValue != null)
                {
                    // The field is nulled before the removal call, so during that call this entity
                    // no longer refers to the old card.
                    _Card = null;
                    // Removing this entity from the old card's CompanySettings collection keeps
                    // that side in step. Without it, the old card would still list this entity
                    // after the switch.
                    previousValue.CompanySettings.Remove(this);
                }
                _Card = value;
                if (value != null)
                {
                    // This entity is added to the new card's CompanySettings collection. Next, the
                    // card's RealId is copied into the key field directly, which skips the
                    // DefaultSalespersonRecordId setter and raises no event for the id. For
                    // example, assigning a card whose RealId is 42 leaves
                    // DefaultSalespersonRecordId at 42.
                    value.CompanySettings.Add(this);
                    _DefaultSalespersonRecordId = ((IEntityServices)value).RealId;
                }
                else
                {
                    // Clearing the navigation clears the key too, so Card = null leaves
                    // DefaultSalespersonRecordId null.
                    _DefaultSalespersonRecordId = null;
                }
                // Only one PropertyChanged is raised, for Card, even though the key field changed
                // as well.
                SendPropertyChanged("Card");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    PFAccount _DefaultCustomerAccountRecord;

    [Mapped]
    public PFAccount DefaultCustomerAccountRecord
    {
        get
        {
            // The string passed to Load names the navigation to fill and must match the property
            // name. Renaming the property without updating the string breaks lazy loading for it.
            _LazyLoader?.Load(this, "DefaultCustomerAccountRecord");
            _LoadInvoker?.Invoke(_DefaultCustomerAccountRecord);
            return _DefaultCustomerAccountRecord;
        }
        set
        {
            if (!ReferenceEquals(_DefaultCustomerAccountRecord, value))
            {
                var previousValue = _DefaultCustomerAccountRecord;
                SendPropertyChanging();
                if (previousValue != null)
                {
                    _DefaultCustomerAccountRecord = null;
                    // PFAccount keeps a separate back-reference collection per relationship. This
                    // navigation uses CompanySettings_DefCustomerAccount and writes
                    // DefaultCustomerAccountRecordId.
                    previousValue.CompanySettings_DefCustomerAccount.Remove(this);
                }
                _DefaultCustomerAccountRecord = value;
                if (value != null)
                {
                    value.CompanySettings_DefCustomerAccount.Add(this);
                    _DefaultCustomerAccountRecordId = ((IEntityServices)value).RealId;
                }
                else
                {
                    _DefaultCustomerAccountRecordId = null;
                }
                SendPropertyChanged("DefaultCustomerAccountRecord");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    PFAccount _DefaultSupplierAccountRecord;

    [Mapped]
    public PFAccount DefaultSupplierAccountRecord
    {
        get
        {
            _LazyLoader?.Load(this, "DefaultSupplierAccountRecord");
            _LoadInvoker?.Invoke(_DefaultSupplierAccountRecord);
            return _DefaultSupplierAccountRecord;
        }
        set
        {
            if (!ReferenceEquals(_DefaultSupplierAccountRecord, value))
            {
                var previousValue = _DefaultSupplierAccountRecord;
                SendPropertyChanging();
                if (previousValue != null)
                {
                    _DefaultSupplierAccountRecord = null;
                    // This navigation uses PFAccount's CompanySettings_DefSupplierAccount
                    // collection and writes DefaultSupplierAccountRecordId.
                    previousValue.CompanySettings_DefSupplierAccount.Remove(this);
                }
                _DefaultSupplierAccountRecord = value;
                if (value != null)
                {
                    value.CompanySettings_DefSupplierAccount.Add(this);
                    _DefaultSupplierAccountRecordId = ((IEntityServices)value).RealId;
                }
                else
                {
                    _DefaultSupplierAccountRecordId = null;
                }
                SendPropertyChanged("DefaultSupplierAccountRecord");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// Although it is named PaymentMethod, this navigation writes
    /// DefaultCustomerPaymentMethodRecordId and uses the payment method's CompanySettings
    /// collection.
    /// </summary>
    PFPaymentMethod _PaymentMethod;

    [Mapped]
    public PFPaymentMethod PaymentMethod
    {
        get
        {
            _LazyLoader?.Load(this, "PaymentMethod");
            _LoadInvoker?.Invoke(_PaymentMethod);
            return _PaymentMethod;
        }
        set
        {
            if (!ReferenceEquals(_PaymentMethod, value))
            {
                var previousValue = _PaymentMethod;
                SendPropertyChanging();
                if (previousValue != null)
                {
                    _PaymentMethod = null;
                    previousValue.CompanySettings.Remove(this);
                }
                _PaymentMethod = value;
                if (value != null)
                {
                    value.CompanySettings.Add(this);
                    _DefaultCustomerPaymentMethodRecordId = ((IEntityServices)value).RealId;
                }
                else
                {
                    _DefaultCustomerPaymentMethodRecordId = null;
                }
                SendPropertyChanged("PaymentMethod");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    PFPaymentMethod _DefaultSupplierPaymentMethodRecord;

    [Mapped]
    public PFPaymentMethod DefaultSupplierPaymentMethodRecord
    {
        get
        {
            _LazyLoader?.Load(this, "DefaultSupplierPaymentMethodRecord");
            _LoadInvoker?.Invoke(_DefaultSupplierPaymentMethodRecord);
            return _DefaultSupplierPaymentMethodRecord;
        }
        set
        {
            if (!ReferenceEquals(_DefaultSupplierPaymentMethodRecord, value))
            {
                var previousValue = _DefaultSupplierPaymentMethodRecord;
                SendPropertyChanging();
                if (previousValue != null)
                {
                    _DefaultSupplierPaymentMethodRecord = null;
                    // This navigation uses the payment method's Record collection rather than
                    // CompanySettings and writes DefaultSupplierPaymentMethodRecordId.
                    // PFPaymentMethod therefore keeps its two links to this class in different
                    // collections.
                    previousValue.Record.Remove(this);
                }
                _DefaultSupplierPaymentMethodRecord = value;
                if (value != null)
                {
                    value.Record.Add(this);
                    _DefaultSupplierPaymentMethodRecordId = ((IEntityServices)value).RealId;
                }
                else
                {
                    _DefaultSupplierPaymentMethodRecordId = null;
                }
                SendPropertyChanged("DefaultSupplierPaymentMethodRecord");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    PFAccount _SuperPaymentAccountRecord;

    [Mapped]
    public PFAccount SuperPaymentAccountRecord
    {
        get
        {
            _LazyLoader?.Load(this, "SuperPaymentAccountRecord");
            _LoadInvoker?.Invoke(_SuperPaymentAccountRecord);
            return _SuperPaymentAccountRecord;
        }
        set
        {
            if (!ReferenceEquals(_SuperPaymentAccountRecord, value))
            {
                var previousValue = _SuperPaymentAccountRecord;
                SendPropertyChanging();
                if (previousValue != null)
                {
                    _SuperPaymentAccountRecord = null;
                    // This navigation uses PFAccount's CompanySettings_SuperPayAccount collection
                    // and writes SuperPaymentAccountRecordId.
                    previousValue.CompanySettings_SuperPayAccount.Remove(this);
                }
                _SuperPaymentAccountRecord = value;
                if (value != null)
                {
                    value.CompanySettings_SuperPayAccount.Add(this);
                    _SuperPaymentAccountRecordId = ((IEntityServices)value).RealId;
                }
                else
                {
                    _SuperPaymentAccountRecordId = null;
                }
                SendPropertyChanged("SuperPaymentAccountRecord");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    /// <summary>
    /// Holds the account behind ACHPaymentAccountRecordId. Unlike the three other PFAccount
    /// navigations here, it uses PFAccount's plain CompanySettings collection.
    /// </summary>
    PFAccount _Account;

    [Mapped]
    public PFAccount Account
    {
        get
        {
            _LazyLoader?.Load(this, "Account");
            _LoadInvoker?.Invoke(_Account);
            return _Account;
        }
        set
        {
            if (!ReferenceEquals(_Account, value))
            {
                var previousValue = _Account;
                SendPropertyChanging();
                if (previousValue != null)
                {
                    _Account = null;
                    previousValue.CompanySettings.Remove(this);
                }
                _Account = value;
                if (value != null)
                {
                    value.CompanySettings.Add(this);
                    _ACHPaymentAccountRecordId = ((IEntityServices)value).RealId;
                }
                else
                {
                    _ACHPaymentAccountRecordId = null;
                }
                SendPropertyChanged("Account");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    }

    #endregion

    #region ChangeTracking

    #region Property Change

    /// <summary>
    /// One shared PropertyChangingEventArgs with an empty name is used for every PropertyChanging
    /// event. A listener therefore cannot tell from the args which property is about to change. The
    /// single static instance means no allocation happens per set.
    /// </summary>
    static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    /// <summary>
    /// The field: target puts NonSerialized on the compiler-generated backing field of each event,
    /// which keeps subscribers out of serialized data.
    /// </summary>
    [field: NonSerialized]
    public event PropertyChangingEventHandler PropertyChanging;
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Virtual, so a subclass can change how PropertyChanging is raised for every property at once.
    /// It is raised with no subscribers check beyond the null test.
    /// </summary>
    protected virtual void SendPropertyChanging()
    {
        // The event is null when nobody has subscribed, and the check skips raising it in that
        // case.
        if ((PropertyChanging != null))
        {
            PropertyChanging(this, emptyChangingEventArgs);
        }
    }

    protected virtual void SendPropertyChanged(String propertyName)
    {
        if ((PropertyChanged != null))
        {
            // A new PropertyChangedEventArgs is built for each change, so the listener gets the
            // exact name passed by the setter, such as "CoInfo".
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    #endregion

    #region EntityServices

    /// <summary>
    /// These three services are supplied at runtime and never serialized. Each stays null until
    /// SetServices or the second constructor fills it, and each use goes through ?., so a null
    /// service means that step is skipped.
    /// </summary>
    [NonSerialized]
    protected ILazyLoader _LazyLoader;

    [NonSerialized]
    protected ILoadInvoker _LoadInvoker;

    [NonSerialized]
    protected IForceDetectChanges _ForceDetectChanges;

    /// <summary>
    /// Each slot is filled only while it is empty. A factory is invoked only for an empty slot, and
    /// a second SetServices call keeps the services already set. To replace them, call
    /// ClearServices first. A null factory argument throws only when its slot is empty and it gets
    /// invoked.
    /// </summary>
    void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
    {
        if (_LazyLoader == null) _LazyLoader = lazyLoader.Invoke();
        if (_LoadInvoker == null) _LoadInvoker = loadInvoker.Invoke();
        if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges.Invoke();
    }

    /// <summary>
    /// After this call, navigation getters return their stored values without loading, and setters
    /// no longer trigger change detection. PropertyChanging and PropertyChanged still fire.
    /// </summary>
    void IEntityServices.ClearServices()
    {
        _LazyLoader = null;
        _LoadInvoker = null;
        _ForceDetectChanges = null;
    }

    /// <summary>
    /// Every setter calls this through the interface cast. With no service set it does nothing, so
    /// changes are then seen only when the tracker detects them by other means.
    /// </summary>
    void IEntityServices.ForceDetectChanges()
    {
        _ForceDetectChanges?.ForceDetectChanges();
    }

    /// <summary>
    /// This is the value that the navigation setters read from related entities to fill this
    /// class's foreign-key fields. Here it returns the current key, which is 0 on a new entity.
    /// </summary>
    int IEntityServices.RealId => _RecordID;

    /// <summary>
    /// Writes the field directly, so no events fire and no change detection runs. RealId returns 0
    /// afterwards.
    /// </summary>
    void IEntityServices.ResetEntityId()
    {
        _RecordID = 0;
    }

    #endregion

    #endregion

    #region Constructors

    /// <summary>
    /// The navigation fields are already null by default, and the explicit assignments leave a new
    /// entity with no related objects. Services and events also start null, so a new entity does no
    /// lazy loading and no change detection until services are supplied.
    /// </summary>
    public PFCompanySettings()
    {
        _Card = null;
        _DefaultCustomerAccountRecord = null;
        _DefaultSupplierAccountRecord = null;
        _PaymentMethod = null;
        _DefaultSupplierPaymentMethodRecord = null;
        _SuperPaymentAccountRecord = null;
        _Account = null;
    }

    /// <summary>
    /// Takes the lazy loader and load invoker but not the change-detection service. Setters
    /// therefore skip ForceDetectChanges until SetServices fills _ForceDetectChanges. Because
    /// SetServices fills only empty slots, the two services given here are kept when it runs later.
    /// </summary>
    public PFCompanySettings(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
        : this()
    {
        _LazyLoader = lazyLoader;
        _LoadInvoker = loadInvoker;
    }

    #endregion
}
}
