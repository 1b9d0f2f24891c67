/*
 * Maps one row of the BusinessEventTemplate table to an object that LINQ to SQL can track, load
 * and save. Scalar column properties share one setter pattern: an equality guard, then a partial
 * "changing" hook, the PropertyChanging event, the field write, the PropertyChanged event and a
 * partial "changed" hook, with extra range checks on dates and decimals. Nullable foreign-key ids
 * are paired with EntityRef associations, and each association setter keeps the id field in step
 * with the referenced entity. Four EntitySet collections hold child rows whose attach and detach
 * handlers point each child back at this template. The change tracker relies on
 * SendPropertyChanging running before any field is written.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="BusinessEventTemplate")]
	[global::System.Serializable()]
	public partial class PFBusinessEventTemplate : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging raise, so
		/// no allocation happens per change, but subscribers cannot tell which property is about to
		/// change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		/// <summary>
		/// Row version read back from the database; the mapping on ChangeCtr below makes it the
		/// concurrency token for updates.
		/// </summary>
		private Binary _ChangeCtr;
		
		private int _Type;
		
		private System.DateTime _DateCreated;
		
		private string _Description;
		
		private string _Memo;
		
		private string _ForeignCurrencyCode;
		
		private bool _DateOccurredIs13Period;
		
		private string _Text01;
		
		private string _Text02;
		
		private string _Text03;
		
		private bool _TaxInclusiveAmounts;
		
		private System.Nullable<bool> _SaveChanges;
		
		private System.Nullable<bool> _TaxablePaymentsReporting;
		
		private System.Nullable<decimal> _Amount;
		
		private System.Nullable<decimal> _AmountForeign;
		
		private System.Nullable<bool> _IsCollected;
		
		private System.Nullable<bool> _ChequeAlreadyPrinted;
		
		private System.Nullable<int> _DeliveryIntention;
		
		private string _Address;
		
		private string _Comment;
		
		private string _ReferenceForCard;
		
		private System.Nullable<int> _CategoryId;
		
		private System.Nullable<int> _ForeignCurrencyId;
		
		private System.Nullable<int> _SessionId;
		
		private System.Nullable<int> _CardId;
		
		private System.Nullable<int> _AccountId;
		
		private System.Nullable<int> _PaymentDetailsId;
		
		private System.Nullable<int> _ShippingMethodId;
		
		private System.Nullable<int> _TermsId;
		
		private System.Nullable<int> _SalesPersonId;
		
		private System.Nullable<int> _ReferralSourceId;
		
		/// <summary>
		/// Each EntityRef holds a lazily loaded parent row; its matching nullable id field below
		/// holds the foreign-key value that is actually stored.
		/// </summary>
		private EntityRef<PFCategory> _Category;
		
		private EntityRef<PFCurrency> _Currency;
		
		private EntityRef<PFSession> _Session;
		
		private EntityRef<PFCard> _Card;
		
		private EntityRef<PFAccount> _Account;
		
		private EntityRef<PFPaymentDetails> _PaymentDetails;
		
		private EntityRef<PFShippingMethod> _ShippingMethod;
		
		private EntityRef<PFTerm> _Term;
		
		/// <summary>
		/// A second reference to a PFCard, kept apart from _Card and bound to SalesPersonId, so one
		/// template can point at two different cards.
		/// </summary>
		private EntityRef<PFCard> _SalesPerson;
		
		private EntityRef<PFReferralSource> _ReferralSource;
		
		/// <summary>
		/// Child collections keyed by this row's RecordID; the constructor gives each one attach
		/// and detach handlers.
		/// </summary>
		private EntitySet<PFEventTemplateProperty> _EventTemplateProperty;
		
		private EntitySet<PFBusinessEvent> _BusinessEvent;
		
		private EntitySet<PFBusinessEventLineTemplate> _BusinessEventLineTemplate;
		
		private EntitySet<PFAction> _Action;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial hooks that can be implemented in another part of this partial class; a hook with no
    /// body does nothing, so setters pay for it only when it is implemented. Each Changing hook
    /// receives the new value before the field is written and can throw to veto the change.
    /// </summary>
    partial void OnRecordIDChanging(int value);
    partial void OnRecordIDChanged();
    partial void OnChangeCtrChanging(Binary value);
    partial void OnChangeCtrChanged();
    partial void OnTypeChanging(int value);
    partial void OnTypeChanged();
    partial void OnDateCreatedChanging(System.DateTime value);
    partial void OnDateCreatedChanged();
    partial void OnDescriptionChanging(string value);
    partial void OnDescriptionChanged();
    partial void OnMemoChanging(string value);
    partial void OnMemoChanged();
    partial void OnForeignCurrencyCodeChanging(string value);
    partial void OnForeignCurrencyCodeChanged();
    partial void OnDateOccurredIs13PeriodChanging(bool value);
    partial void OnDateOccurredIs13PeriodChanged();
    partial void OnText01Changing(string value);
    partial void OnText01Changed();
    partial void OnText02Changing(string value);
    partial void OnText02Changed();
    partial void OnText03Changing(string value);
    partial void OnText03Changed();
    partial void OnTaxInclusiveAmountsChanging(bool value);
    partial void OnTaxInclusiveAmountsChanged();
    partial void OnSaveChangesChanging(System.Nullable<bool> value);
    partial void OnSaveChangesChanged();
    partial void OnTaxablePaymentsReportingChanging(System.Nullable<bool> value);
    partial void OnTaxablePaymentsReportingChanged();
    partial void OnAmountChanging(System.Nullable<decimal> value);
    partial void OnAmountChanged();
    partial void OnAmountForeignChanging(System.Nullable<decimal> value);
    partial void OnAmountForeignChanged();
    partial void OnIsCollectedChanging(System.Nullable<bool> value);
    partial void OnIsCollectedChanged();
    partial void OnChequeAlreadyPrintedChanging(System.Nullable<bool> value);
    partial void OnChequeAlreadyPrintedChanged();
    partial void OnDeliveryIntentionChanging(System.Nullable<int> value);
    partial void OnDeliveryIntentionChanged();
    partial void OnAddressChanging(string value);
    partial void OnAddressChanged();
    partial void OnCommentChanging(string value);
    partial void OnCommentChanged();
    partial void OnReferenceForCardChanging(string value);
    partial void OnReferenceForCardChanged();
    partial void OnCategoryIDChanging(System.Nullable<int> value);
    partial void OnCategoryIDChanged();
    partial void OnForeignCurrencyIDChanging(System.Nullable<int> value);
    partial void OnForeignCurrencyIDChanged();
    partial void OnSessionIdChanging(System.Nullable<int> value);
    partial void OnSessionIdChanged();
    partial void OnCardIDChanging(System.Nullable<int> value);
    partial void OnCardIDChanged();
    partial void OnAccountIDChanging(System.Nullable<int> value);
    partial void OnAccountIDChanged();
    partial void OnPaymentDetailsIDChanging(System.Nullable<int> value);
    partial void OnPaymentDetailsIDChanged();
    partial void OnShippingMethodIDChanging(System.Nullable<int> value);
    partial void OnShippingMethodIDChanged();
    partial void OnTermsIDChanging(System.Nullable<int> value);
    partial void OnTermsIDChanged();
    partial void OnSalesPersonIDChanging(System.Nullable<int> value);
    partial void OnSalesPersonIDChanged();
    partial void OnReferralSourceIDChanging(System.Nullable<int> value);
    partial void OnReferralSourceIDChanged();
    #endregion
		
		/// <summary>
		/// Sets up the association holders; scalar fields keep their language defaults, so
		/// DateCreated starts at DateTime.MinValue and the ids start as null.
		/// </summary>
		public PFBusinessEventTemplate()
		{
			// A default EntityRef has no loaded or assigned value, which lets the id setters below
			// accept a raw foreign key until an entity is loaded or assigned.
			this._Category = default(EntityRef<PFCategory>);
			this._Currency = default(EntityRef<PFCurrency>);
			this._Session = default(EntityRef<PFSession>);
			this._Card = default(EntityRef<PFCard>);
			this._Account = default(EntityRef<PFAccount>);
			this._PaymentDetails = default(EntityRef<PFPaymentDetails>);
			this._ShippingMethod = default(EntityRef<PFShippingMethod>);
			this._Term = default(EntityRef<PFTerm>);
			this._SalesPerson = default(EntityRef<PFCard>);
			this._ReferralSource = default(EntityRef<PFReferralSource>);
			// Adding to or removing from a collection calls the matching attach_ or detach_
			// handler, which sets the child's BusinessEventTemplate so both sides agree without
			// extra caller code.
			this._EventTemplateProperty = new EntitySet<PFEventTemplateProperty>(new Action<PFEventTemplateProperty>(this.attach_EventTemplateProperty), new Action<PFEventTemplateProperty>(this.detach_EventTemplateProperty));
			this._BusinessEvent = new EntitySet<PFBusinessEvent>(new Action<PFBusinessEvent>(this.attach_BusinessEvent), new Action<PFBusinessEvent>(this.detach_BusinessEvent));
			this._BusinessEventLineTemplate = new EntitySet<PFBusinessEventLineTemplate>(new Action<PFBusinessEventLineTemplate>(this.attach_BusinessEventLineTemplate), new Action<PFBusinessEventLineTemplate>(this.detach_BusinessEventLineTemplate));
			this._Action = new EntitySet<PFAction>(new Action<PFAction>(this.attach_Action), new Action<PFAction>(this.detach_Action));
		}
		
		/// <summary>
		/// Identity primary key: the database generates it and AutoSync.OnInsert copies it back
		/// into _RecordID after the insert, so it stays 0 on a new object until it is saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// The equality guard skips the hooks and events when the value does not change, so
				// writing the same value again is not recorded as a change.
				if ((this._RecordID != value))
				{
					// The order matters: the hook can reject the value before anything happens,
					// and PropertyChanging has to fire while the old value is still in the field
					// so the change tracker can keep it.
					this.OnRecordIDChanging(value);
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					this.OnRecordIDChanged();
				}
			}
		}
		
		/// <summary>
		/// As the version column with AutoSync.Always, it is reread after every insert and update;
		/// the other columns all say UpdateCheck.Never, so whether an update conflicts is decided
		/// by this value alone.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				if ((this._ChangeCtr != value))
				{
					this.OnChangeCtrChanging(value);
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					this.OnChangeCtrChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never here and on the other columns keeps them out of the WHERE clause of
		/// updates; the concurrency check depends only on ChangeCtr.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this.OnTypeChanging(value);
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
					this.OnTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateCreated", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime DateCreated
		{
			get
			{
				return this._DateCreated;
			}
			set
			{
				// The range check runs only when the value differs; assigning DateTime.MinValue to
				// a new instance matches the default field and so is neither checked nor recorded.
				if ((this._DateCreated != value))
				{
                    // SQL Server datetime covers 1753-01-01 to 9999-12-31 23:59:59.997; for
                    // example, 1700-06-01 fails here and throws, which stops the write before any
                    // hook or event runs.
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
                    {
                        // The rejected value goes into the exception so the caller can report it;
                        // the field keeps its previous value.
                        throw new HuxleyDataException(ExceptionCodes.FIELD_DATE_OUT_OF_RANGE, "Invalid Date", value);
                    }

					this.OnDateCreatedChanging(value);
					this.SendPropertyChanging();
					this._DateCreated = value;
					this.SendPropertyChanged("DateCreated");
					this.OnDateCreatedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				// String inequality compares text, not instances, so assigning equal text again
				// raises no events; null and an empty string count as different values.
				if ((this._Description != value))
				{
					this.OnDescriptionChanging(value);
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					this.OnDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Memo", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Memo
		{
			get
			{
				return this._Memo;
			}
			set
			{
				if ((this._Memo != value))
				{
					this.OnMemoChanging(value);
					this.SendPropertyChanging();
					this._Memo = value;
					this.SendPropertyChanged("Memo");
					this.OnMemoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForeignCurrencyCode", DbType="NVarChar(3)", UpdateCheck=UpdateCheck.Never)]
		public string ForeignCurrencyCode
		{
			get
			{
				return this._ForeignCurrencyCode;
			}
			set
			{
				if ((this._ForeignCurrencyCode != value))
				{
					this.OnForeignCurrencyCodeChanging(value);
					this.SendPropertyChanging();
					this._ForeignCurrencyCode = value;
					this.SendPropertyChanged("ForeignCurrencyCode");
					this.OnForeignCurrencyCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateOccurredIs13Period", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool DateOccurredIs13Period
		{
			get
			{
				return this._DateOccurredIs13Period;
			}
			set
			{
				if ((this._DateOccurredIs13Period != value))
				{
					this.OnDateOccurredIs13PeriodChanging(value);
					this.SendPropertyChanging();
					this._DateOccurredIs13Period = value;
					this.SendPropertyChanged("DateOccurredIs13Period");
					this.OnDateOccurredIs13PeriodChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Text01", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Text01
		{
			get
			{
				return this._Text01;
			}
			set
			{
				if ((this._Text01 != value))
				{
					this.OnText01Changing(value);
					this.SendPropertyChanging();
					this._Text01 = value;
					this.SendPropertyChanged("Text01");
					this.OnText01Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Text02", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Text02
		{
			get
			{
				return this._Text02;
			}
			set
			{
				if ((this._Text02 != value))
				{
					this.OnText02Changing(value);
					this.SendPropertyChanging();
					this._Text02 = value;
					this.SendPropertyChanged("Text02");
					this.OnText02Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Text03", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Text03
		{
			get
			{
				return this._Text03;
			}
			set
			{
				if ((this._Text03 != value))
				{
					this.OnText03Changing(value);
					this.SendPropertyChanging();
					this._Text03 = value;
					this.SendPropertyChanged("Text03");
					this.OnText03Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxInclusiveAmounts", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool TaxInclusiveAmounts
		{
			get
			{
				return this._TaxInclusiveAmounts;
			}
			set
			{
				if ((this._TaxInclusiveAmounts != value))
				{
					this.OnTaxInclusiveAmountsChanging(value);
					this.SendPropertyChanging();
					this._TaxInclusiveAmounts = value;
					this.SendPropertyChanged("TaxInclusiveAmounts");
					this.OnTaxInclusiveAmountsChanged();
				}
			}
		}
		
		/// <summary>
		/// Lifted nullable comparison: null against null counts as equal and is skipped, while null
		/// against false counts as different and raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaveChanges", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> SaveChanges
		{
			get
			{
				return this._SaveChanges;
			}
			set
			{
				if ((this._SaveChanges != value))
				{
					this.OnSaveChangesChanging(value);
					this.SendPropertyChanging();
					this._SaveChanges = value;
					this.SendPropertyChanged("SaveChanges");
					this.OnSaveChangesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxablePaymentsReporting", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> TaxablePaymentsReporting
		{
			get
			{
				return this._TaxablePaymentsReporting;
			}
			set
			{
				if ((this._TaxablePaymentsReporting != value))
				{
					this.OnTaxablePaymentsReportingChanging(value);
					this.SendPropertyChanging();
					this._TaxablePaymentsReporting = value;
					this.SendPropertyChanged("TaxablePaymentsReporting");
					this.OnTaxablePaymentsReportingChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(19,6) leaves 13 digits before the decimal point, and the setter checks this
		/// before storing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if ((this._Amount != value))
				{
                    // Null passes without a check because it maps to a database NULL.
                    if (value != null)
                    {
                        try
                        {
                            // The converted result is thrown away; the call only tests whether the
                            // value fits precision 19 and scale 6. For example, 1234567890123.5
                            // (13 integer digits) passes, while 12345678901234 (14 digits) throws,
                            // and the field keeps exactly the value that was passed.
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception e)
                        {
                            // Any conversion failure is wrapped in a HuxleyDataException with the
                            // overflow code, so callers handle one exception type and the original
                            // error is kept as the inner exception.
                            throw new HuxleyDataException(ExceptionCodes.GENERAL_DECIMAL_OVERFLOW, e);
                        }
                    }

				    // The hook and events run only after the range check, so a rejected amount
				    // never reaches the change tracker.
				    this.OnAmountChanging(value);
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
					this.OnAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountForeign", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> AmountForeign
		{
			get
			{
				return this._AmountForeign;
			}
			set
			{
				if ((this._AmountForeign != value))
				{
                    // Same check as Amount: null skips it, and a value with more than 13 integer
                    // digits throws before the field changes.
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
                        }
                        catch (Exception e)
                        {
                            throw new HuxleyDataException(ExceptionCodes.GENERAL_DECIMAL_OVERFLOW, e);
                        }
                    }

					this.OnAmountForeignChanging(value);
					this.SendPropertyChanging();
					this._AmountForeign = value;
					this.SendPropertyChanged("AmountForeign");
					this.OnAmountForeignChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCollected", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> IsCollected
		{
			get
			{
				return this._IsCollected;
			}
			set
			{
				if ((this._IsCollected != value))
				{
					this.OnIsCollectedChanging(value);
					this.SendPropertyChanging();
					this._IsCollected = value;
					this.SendPropertyChanged("IsCollected");
					this.OnIsCollectedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeAlreadyPrinted", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> ChequeAlreadyPrinted
		{
			get
			{
				return this._ChequeAlreadyPrinted;
			}
			set
			{
				if ((this._ChequeAlreadyPrinted != value))
				{
					this.OnChequeAlreadyPrintedChanging(value);
					this.SendPropertyChanging();
					this._ChequeAlreadyPrinted = value;
					this.SendPropertyChanged("ChequeAlreadyPrinted");
					this.OnChequeAlreadyPrintedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliveryIntention", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> DeliveryIntention
		{
			get
			{
				return this._DeliveryIntention;
			}
			set
			{
				if ((this._DeliveryIntention != value))
				{
					this.OnDeliveryIntentionChanging(value);
					this.SendPropertyChanging();
					this._DeliveryIntention = value;
					this.SendPropertyChanged("DeliveryIntention");
					this.OnDeliveryIntentionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				if ((this._Address != value))
				{
					this.OnAddressChanging(value);
					this.SendPropertyChanging();
					this._Address = value;
					this.SendPropertyChanged("Address");
					this.OnAddressChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				if ((this._Comment != value))
				{
					this.OnCommentChanging(value);
					this.SendPropertyChanging();
					this._Comment = value;
					this.SendPropertyChanged("Comment");
					this.OnCommentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferenceForCard", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string ReferenceForCard
		{
			get
			{
				return this._ReferenceForCard;
			}
			set
			{
				if ((this._ReferenceForCard != value))
				{
					this.OnReferenceForCardChanging(value);
					this.SendPropertyChanging();
					this._ReferenceForCard = value;
					this.SendPropertyChanged("ReferenceForCard");
					this.OnReferenceForCardChanged();
				}
			}
		}
		
		/// <summary>
		/// Raw foreign key for the Category association; the Category setter also writes
		/// _CategoryId directly, so both routes end in this one field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CategoryId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		    public System.Nullable<int> CategoryId
		{
			get
			{
				return this._CategoryId;
			}
			set
			{
				if ((this._CategoryId != value))
				{
					// Once the Category reference is loaded or assigned, the id can only change
					// through the Category property; setting the id here would leave the id and
					// the referenced entity disagreeing, so LINQ to SQL's exception is thrown
					// instead.
					if (this._Category.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCategoryIDChanging(value);
					this.SendPropertyChanging();
					// The hook names use "ID" while the property uses "Id"; the PropertyChanged
					// name is the property's own spelling.
					this._CategoryId = value;
					this.SendPropertyChanged("CategoryId");
					this.OnCategoryIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Foreign key read and written through the Currency association, which is stored in
		/// _Currency.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForeignCurrencyId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		    public System.Nullable<int> ForeignCurrencyId
		{
			get
			{
				return this._ForeignCurrencyId;
			}
			set
			{
				if ((this._ForeignCurrencyId != value))
				{
					// Guarded by _Currency, the holder that this id belongs to.
					if (this._Currency.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnForeignCurrencyIDChanging(value);
					this.SendPropertyChanging();
					this._ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
					this.OnForeignCurrencyIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SessionId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		    public System.Nullable<int> SessionId
		{
			get
			{
				return this._SessionId;
			}
			set
			{
				if ((this._SessionId != value))
				{
					if (this._Session.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnSessionIdChanging(value);
					this.SendPropertyChanging();
					this._SessionId = value;
					this.SendPropertyChanged("SessionId");
					this.OnSessionIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Guarded by _Card; SalesPersonId below is guarded by _SalesPerson, although both refer to
		/// PFCard rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		    public System.Nullable<int> CardId
		{
			get
			{
				return this._CardId;
			}
			set
			{
				if ((this._CardId != value))
				{
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCardIDChanging(value);
					this.SendPropertyChanging();
					this._CardId = value;
					this.SendPropertyChanged("CardId");
					this.OnCardIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		    public System.Nullable<int> AccountId
		{
			get
			{
				return this._AccountId;
			}
			set
			{
				if ((this._AccountId != value))
				{
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnAccountIDChanging(value);
					this.SendPropertyChanging();
					this._AccountId = value;
					this.SendPropertyChanged("AccountId");
					this.OnAccountIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentDetailsId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		    public System.Nullable<int> PaymentDetailsId
		{
			get
			{
				return this._PaymentDetailsId;
			}
			set
			{
				if ((this._PaymentDetailsId != value))
				{
					if (this._PaymentDetails.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPaymentDetailsIDChanging(value);
					this.SendPropertyChanging();
					this._PaymentDetailsId = value;
					this.SendPropertyChanged("PaymentDetailsId");
					this.OnPaymentDetailsIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShippingMethodId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		    public System.Nullable<int> ShippingMethodId
		{
			get
			{
				return this._ShippingMethodId;
			}
			set
			{
				if ((this._ShippingMethodId != value))
				{
					if (this._ShippingMethod.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnShippingMethodIDChanging(value);
					this.SendPropertyChanging();
					this._ShippingMethodId = value;
					this.SendPropertyChanged("ShippingMethodId");
					this.OnShippingMethodIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TermsId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		    public System.Nullable<int> TermsId
		{
			get
			{
				return this._TermsId;
			}
			set
			{
				if ((this._TermsId != value))
				{
					if (this._Term.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnTermsIDChanging(value);
					this.SendPropertyChanging();
					this._TermsId = value;
					this.SendPropertyChanged("TermsId");
					this.OnTermsIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Foreign key for the SalesPerson association; it is independent of CardId even when both
		/// name the same card.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesPersonId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		    public System.Nullable<int> SalesPersonId
		{
			get
			{
				return this._SalesPersonId;
			}
			set
			{
				if ((this._SalesPersonId != value))
				{
					if (this._SalesPerson.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnSalesPersonIDChanging(value);
					this.SendPropertyChanging();
					this._SalesPersonId = value;
					this.SendPropertyChanged("SalesPersonId");
					this.OnSalesPersonIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferralSourceId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		    public System.Nullable<int> ReferralSourceId
		{
			get
			{
				return this._ReferralSourceId;
			}
			set
			{
				if ((this._ReferralSourceId != value))
				{
					if (this._ReferralSource.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnReferralSourceIDChanging(value);
					this.SendPropertyChanging();
					this._ReferralSourceId = value;
					this.SendPropertyChanged("ReferralSourceId");
					this.OnReferralSourceIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Many-to-one link: CategoryId on this row matches RecordID on the category, and the
		/// category lists this template in its BusinessEventTemplate collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_Category", Storage="_Category", ThisKey="CategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCategory Category
		{
			get
			{
				return this._Category.Entity;
			}
			set
			{
				// The current entity is read before the change so it can be unlinked afterwards.
				PFCategory previousValue = this._Category.Entity;
				// The second condition lets the first assignment run even with the same value
				// (null included), so an unloaded reference becomes assigned and the id is set
				// either way.
				if (((previousValue != value) 
							|| (this._Category.HasLoadedOrAssignedValue == false)))
				{
					// Raised before the reference or the id changes, so the tracker keeps the
					// original foreign-key state.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so if the removal calls back
						// into this setter with null, the old and new values already match and the
						// call does nothing.
						this._Category.Entity = null;
						// Takes this template out of the old category's collection so the two
						// sides stay consistent.
						previousValue.BusinessEventTemplate.Remove(this);
					}
					// The reference is set before Add, so a callback from Add that assigns the
					// same category finds nothing to change.
					this._Category.Entity = value;
					if ((value != null))
					{
						value.BusinessEventTemplate.Add(this);
						// The id is copied from the new entity's key into the backing field, not
						// through CategoryId, so neither the id hooks nor a "CategoryId" change
						// event run; only "Category" is announced. A category that is not yet
						// saved supplies RecordID 0 here.
						this._CategoryId = value.RecordID;
					}
					else
					{
						// Clearing the reference also clears the foreign key to null.
						this._CategoryId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Category");
				}
			}
		}
		
		/// <summary>
		/// Same key pairing as the other associations, but the setter below updates only this side:
		/// no collection on PFCurrency has this template added or removed.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_ForeignCurrency", Storage="_Currency", ThisKey="ForeignCurrencyId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCurrency Currency
		{
			get
			{
				return this._Currency.Entity;
			}
			set
			{
				PFCurrency previousValue = this._Currency.Entity;
				if (((previousValue != value) 
							|| (this._Currency.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// With no back-collection to update, the reference is replaced directly and
					// only the id is synced.
					this._Currency.Entity = value;
					if ((value != null))
					{
						this._ForeignCurrencyId = value.RecordID;
					}
					else
					{
						this._ForeignCurrencyId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Currency");
				}
			}
		}
		
		/// <summary>
		/// Same pattern as Category: clear, remove from the old session, assign, add to the new
		/// session, then copy the key into _SessionId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_Session", Storage="_Session", ThisKey="SessionId", OtherKey="RecordID", IsForeignKey=true)]
		public PFSession Session
		{
			get
			{
				return this._Session.Entity;
			}
			set
			{
				PFSession previousValue = this._Session.Entity;
				if (((previousValue != value) 
							|| (this._Session.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Session.Entity = null;
						previousValue.BusinessEventTemplate.Remove(this);
					}
					this._Session.Entity = value;
					if ((value != null))
					{
						value.BusinessEventTemplate.Add(this);
						this._SessionId = value.RecordID;
					}
					else
					{
						this._SessionId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Session");
				}
			}
		}
		
		/// <summary>
		/// Links through CardId and the card's BusinessEventTemplate collection; SalesPerson below
		/// links to the same entity type through a different key and collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_Card", Storage="_Card", ThisKey="CardId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PFCard previousValue = this._Card.Entity;
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Card.Entity = null;
						previousValue.BusinessEventTemplate.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.BusinessEventTemplate.Add(this);
						this._CardId = value.RecordID;
					}
					else
					{
						this._CardId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}
		
		/// <summary>
		/// Follows the Category pattern, keeping _AccountId and the account's BusinessEventTemplate
		/// collection in step.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PFAccount previousValue = this._Account.Entity;
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						previousValue.BusinessEventTemplate.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.BusinessEventTemplate.Add(this);
						this._AccountId = value.RecordID;
					}
					else
					{
						this._AccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		/// <summary>
		/// Follows the Category pattern for _PaymentDetailsId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_PaymentDetails", Storage="_PaymentDetails", ThisKey="PaymentDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPaymentDetails PaymentDetails
		{
			get
			{
				return this._PaymentDetails.Entity;
			}
			set
			{
				PFPaymentDetails previousValue = this._PaymentDetails.Entity;
				if (((previousValue != value) 
							|| (this._PaymentDetails.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PaymentDetails.Entity = null;
						previousValue.BusinessEventTemplate.Remove(this);
					}
					this._PaymentDetails.Entity = value;
					if ((value != null))
					{
						value.BusinessEventTemplate.Add(this);
						this._PaymentDetailsId = value.RecordID;
					}
					else
					{
						this._PaymentDetailsId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PaymentDetails");
				}
			}
		}
		
		/// <summary>
		/// Follows the Category pattern for _ShippingMethodId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_ShippingMethod", Storage="_ShippingMethod", ThisKey="ShippingMethodId", OtherKey="RecordID", IsForeignKey=true)]
		public PFShippingMethod ShippingMethod
		{
			get
			{
				return this._ShippingMethod.Entity;
			}
			set
			{
				PFShippingMethod previousValue = this._ShippingMethod.Entity;
				if (((previousValue != value) 
							|| (this._ShippingMethod.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ShippingMethod.Entity = null;
						previousValue.BusinessEventTemplate.Remove(this);
					}
					this._ShippingMethod.Entity = value;
					if ((value != null))
					{
						value.BusinessEventTemplate.Add(this);
						this._ShippingMethodId = value.RecordID;
					}
					else
					{
						this._ShippingMethodId = default(Nullable<int>);
					}
					this.SendPropertyChanged("ShippingMethod");
				}
			}
		}
		
		/// <summary>
		/// The property is Term but its key column is TermsId; the setter keeps _TermsId in step
		/// with the entity.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_Term", Storage="_Term", ThisKey="TermsId", OtherKey="RecordID", IsForeignKey=true)]
		public PFTerm Term
		{
			get
			{
				return this._Term.Entity;
			}
			set
			{
				PFTerm previousValue = this._Term.Entity;
				if (((previousValue != value) 
							|| (this._Term.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Term.Entity = null;
						previousValue.BusinessEventTemplate.Remove(this);
					}
					this._Term.Entity = value;
					if ((value != null))
					{
						value.BusinessEventTemplate.Add(this);
						this._TermsId = value.RecordID;
					}
					else
					{
						this._TermsId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Term");
				}
			}
		}
		
		/// <summary>
		/// Second link to PFCard, kept separate from Card so the two foreign keys do not affect
		/// each other.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplateSalesperson_Card", Storage="_SalesPerson", ThisKey="SalesPersonId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard SalesPerson
		{
			get
			{
				return this._SalesPerson.Entity;
			}
			set
			{
				PFCard previousValue = this._SalesPerson.Entity;
				if (((previousValue != value) 
							|| (this._SalesPerson.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SalesPerson.Entity = null;
						// Uses the card's BusinessEventTemplateSalesperson_Card collection rather
						// than BusinessEventTemplate, so a card can list a template under each
						// role separately.
						previousValue.BusinessEventTemplateSalesperson_Card.Remove(this);
					}
					this._SalesPerson.Entity = value;
					if ((value != null))
					{
						value.BusinessEventTemplateSalesperson_Card.Add(this);
						this._SalesPersonId = value.RecordID;
					}
					else
					{
						this._SalesPersonId = default(Nullable<int>);
					}
					this.SendPropertyChanged("SalesPerson");
				}
			}
		}
		
		/// <summary>
		/// Follows the Category pattern for _ReferralSourceId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventTemplate_ReferralSource", Storage="_ReferralSource", ThisKey="ReferralSourceId", OtherKey="RecordID", IsForeignKey=true)]
		public PFReferralSource ReferralSource
		{
			get
			{
				return this._ReferralSource.Entity;
			}
			set
			{
				PFReferralSource previousValue = this._ReferralSource.Entity;
				if (((previousValue != value) 
							|| (this._ReferralSource.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ReferralSource.Entity = null;
						previousValue.BusinessEventTemplate.Remove(this);
					}
					this._ReferralSource.Entity = value;
					if ((value != null))
					{
						value.BusinessEventTemplate.Add(this);
						this._ReferralSourceId = value.RecordID;
					}
					else
					{
						this._ReferralSourceId = default(Nullable<int>);
					}
					this.SendPropertyChanged("ReferralSource");
				}
			}
		}
		
		/// <summary>
		/// One-to-many: child rows whose BusinessEventTemplateId equals this RecordID. The NO
		/// ACTION rule means deleting this template does not remove them here.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EventTemplateProperty_BusinessEventTemplate", Storage="_EventTemplateProperty", ThisKey="RecordID", OtherKey="BusinessEventTemplateId", DeleteRule="NO ACTION")]
		public EntitySet<PFEventTemplateProperty> EventTemplateProperty
		{
			get
			{
				return this._EventTemplateProperty;
			}
			set
			{
				// Assign replaces the collection's contents with the given items, so removed and
				// added children pass through the detach and attach handlers rather than the set
				// being swapped out.
				this._EventTemplateProperty.Assign(value);
			}
		}
		
		/// <summary>
		/// Business events that name this template in their SourceTemplateId column.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_BusinessEventTemplate", Storage="_BusinessEvent", ThisKey="RecordID", OtherKey="SourceTemplateId", DeleteRule="NO ACTION")]
		public EntitySet<PFBusinessEvent> BusinessEvent
		{
			get
			{
				return this._BusinessEvent;
			}
			set
			{
				this._BusinessEvent.Assign(value);
			}
		}
		
		/// <summary>
		/// Line templates whose BusinessEventTemplateId equals this RecordID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_BusinessEventTemplate", Storage="_BusinessEventLineTemplate", ThisKey="RecordID", OtherKey="BusinessEventTemplateId", DeleteRule="NO ACTION")]
		public EntitySet<PFBusinessEventLineTemplate> BusinessEventLineTemplate
		{
			get
			{
				return this._BusinessEventLineTemplate;
			}
			set
			{
				this._BusinessEventLineTemplate.Assign(value);
			}
		}
		
		/// <summary>
		/// Actions keyed by EventTemplateId; the property name matches the Action delegate type
		/// used in the constructor, which is why that constructor spells the delegate out in full.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Action_BusinessEventTemplate", Storage="_Action", ThisKey="RecordID", OtherKey="EventTemplateId", DeleteRule="NO ACTION")]
		public EntitySet<PFAction> Action
		{
			get
			{
				return this._Action;
			}
			set
			{
				this._Action.Assign(value);
			}
		}
		
		/// <summary>
		/// The field: target applies NonSerialized to the event's backing field, so subscribers
		/// such as a data context or UI bindings are not serialized with the entity.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a derived class can add behavior; the change tracker listens here to capture
		/// original values before the first write.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Always passes the shared empty-name arguments from the static field, whichever
				// property is changing.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Takes the property's name so bindings can refresh that property alone; association
		/// setters pass the association name, not the id name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new arguments object is created for each raise because the name differs per
				// call.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        #region Attachment handlers
        /// <summary>
        /// Runs when a child is added to EventTemplateProperty: the change is announced on this
        /// template first, then the child's own reference is set, so its foreign key follows this
        /// RecordID.
        /// </summary>
        private void attach_EventTemplateProperty(PFEventTemplateProperty entity)
		{
			this.SendPropertyChanging();
			// Setting the child's side completes the link; the child's setter is expected to find
			// this template already in the collection and not add it again.
			entity.BusinessEventTemplate = this;
		}
		
		private void detach_EventTemplateProperty(PFEventTemplateProperty entity)
		{
			this.SendPropertyChanging();
			// Runs on removal: the child's reference is cleared, which also clears its foreign key
			// to this template.
			entity.BusinessEventTemplate = null;
		}
		
		/// <summary>
		/// Same attach pattern for business events created from this template.
		/// </summary>
		private void attach_BusinessEvent(PFBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEventTemplate = this;
		}
		
		private void detach_BusinessEvent(PFBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEventTemplate = null;
		}
		
		/// <summary>
		/// Same attach pattern for line templates.
		/// </summary>
		private void attach_BusinessEventLineTemplate(PFBusinessEventLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEventTemplate = this;
		}
		
		private void detach_BusinessEventLineTemplate(PFBusinessEventLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEventTemplate = null;
		}
		
		/// <summary>
		/// Same attach pattern for actions; the child property is BusinessEventTemplate even though
		/// the key column is EventTemplateId.
		/// </summary>
		private void attach_Action(PFAction entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEventTemplate = this;
		}
		
		/// <summary>
		/// Removing an action clears its link to this template.
		/// </summary>
		private void detach_Action(PFAction entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEventTemplate = null;
		}

        #endregion
	}
}
