/*
 * Maps one row of the TaxCode table to an object for LINQ to SQL and keeps both ends of its
 * relationships consistent in memory. Scalar columns are plain properties whose setters compare
 * first, then raise PropertyChanging before and PropertyChanged after the field is written;
 * Threshold and LastModified also validate the value against its SQL type before anything changes.
 * Card is the only association whose foreign key column sits on this row; every other association
 * is keyed on RecordID and read from the other table. Each collection is built with attach and
 * detach callbacks that set or clear the child's back-reference when an item is added or removed,
 * so links made from either side end up matching.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// The TableAttribute binds the class to the TaxCode table. Implementing
	/// INotifyPropertyChanging lets a tracking DataContext wait for the changing event before it
	/// records an entity's original values, instead of copying every entity as it is loaded.
	/// Serializable allows binary copies of the entity; the two events are kept out of those copies
	/// further down.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="TaxCode")]
	[Serializable()]
	public class PTaxCode : global::VALNEVIK.Huxley.Presentation.Entities.IPresentationTable, INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared args instance with an empty property name is sent for every changing
		/// notification. Handlers learn that something on this entity is about to change, but not
		/// which property. PropertyChanged, by contrast, carries the property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Identity primary key. A new entity holds 0 until the row is inserted, when
		/// AutoSync.OnInsert copies the value assigned by the database back into this field. Every
		/// collection and one-to-one association below uses it as ThisKey.
		/// </summary>
		private int _RecordID;

		/// <summary>
		/// Row version bytes that the database rewrites on every insert and update. AutoSync.Always
		/// reads them back after each submit. Because it is the IsVersion column and every other
		/// column is UpdateCheck.Never, it is the only value compared when an update or delete
		/// checks for conflicting edits.
		/// </summary>
		private System.Data.Linq.Binary _ChangeCtr;

		private double _Rate;

		private decimal _Threshold;

		/// <summary>
		/// Null means no card. When a Card entity is assigned, the Card setter writes this field
		/// directly rather than going through the CardRecordId property.
		/// </summary>
		private System.Nullable<int> _CardRecordId;

		private short _TaxCodeType;

		private string _Code;

		private string _Description;

		private bool _IncludeInGstReturn;

		private bool _IsSystem;

		private int _CollectedBehaviour;

		private int _PayedBehaviour;

		private string _CalculationMethod;

		private string _RoundingMethod;

		private System.Nullable<System.Guid> _UID;

		private System.DateTime _LastModified;

		/// <summary>
		/// The one reference whose key, CardRecordId, lives on this row. Every other reference and
		/// set below joins this row's RecordID to a column in the other table.
		/// </summary>
		private EntityRef<PCard> _Card;

		private EntitySet<PAccount> _Account;

		private EntitySet<PActivity> _Activity;

		private EntitySet<PBankFeedRuleAllocation> _BankFeedRuleAllocation;

		private EntitySet<PBusinessEventLineTemplate> _BusinessEventLineTemplate;

		private EntitySet<PCompanyPreferences> _CompanyPreferences;

		/// <summary>
		/// Holds preferences rows whose DefaultCustomerTaxStatusTaxCodeId equals this RecordID.
		/// attach_Record and detach_Record maintain the matching DefaultCustomerTaxStatusTaxCode
		/// reference on those rows.
		/// </summary>
		private EntitySet<PCompanyPreferences> _Record;

		private EntitySet<PCompanyPreferences> _CompanyPreferences_SupplierFreightTaxCode;

		private EntitySet<PCompanyPreferences> _CompanyPreferences_SupplierTaxStatusTaxCode;

		private EntitySet<PConsolidatedTaxCode> _ConsolidatedTaxCode;

		private EntitySet<PConsolidatedTaxCode> _ConsoliDatedTaxCode_Owner_TaxCode;

		private EntitySet<PCustomerSellingDetails> _CustomerSellingDetails;

		private EntitySet<PCustomerSellingDetails> _CustomerSellingDetails_TaxCode1;

		private EntitySet<PPurchaseOrderFinancialLineTemplate> _PurchaseOrderLineTemplate;

		private EntitySet<PPurchasedItem> _PurchasedItem;

		private EntitySet<PPurchaseQuoteFinancialLineTemplate> _PurchaseQuoteLineTemplate;

		private EntitySet<PSaleOrderFinancialLineTemplate> _SaleOrderLineTemplate;

		private EntitySet<PSaleQuoteFinancialLineTemplate> _SaleQuoteLineTemplate;

		private EntitySet<PSoldItem> _SoldItem;

		private EntitySet<PSupplierBuyingDetails> _SupplierBuyingDetails;

		private EntitySet<PSupplierBuyingDetails> _SupplierBuyingDetails_TaxCode1;

		/// <summary>
		/// One-to-one references whose key is the TaxCodeId column on the other table. This row
		/// stores no key for them, so their setters update only the other entity's TaxCode.
		/// </summary>
		private EntityRef<PTaxCodeCollectedAccount> _TaxCodeCollectedAccount;

		private EntityRef<PTaxCodePaidAccount> _TaxCodePaidAccount;

		private EntitySet<PTaxTransaction> _TaxTransaction;

		private EntitySet<PTaxTransactionComponent> _TaxTransactionComponent;

		/// <summary>
		/// Each EntitySet receives this object's attach and detach callbacks, which the set invokes
		/// when an item is added or removed. Without them, adding an item to SoldItem, for example,
		/// would leave that item's TaxCode unset. The EntityRef fields start empty, so
		/// HasLoadedOrAssignedValue stays false until a value is loaded or assigned.
		/// </summary>
		public PTaxCode()
		{
			this._Card = default(EntityRef<PCard>);
			this._Account = new EntitySet<PAccount>(new Action<PAccount>(this.attach_Account), new Action<PAccount>(this.detach_Account));
			this._Activity = new EntitySet<PActivity>(new Action<PActivity>(this.attach_Activity), new Action<PActivity>(this.detach_Activity));
			this._BankFeedRuleAllocation = new EntitySet<PBankFeedRuleAllocation>(new Action<PBankFeedRuleAllocation>(this.attach_BankFeedRuleAllocation), new Action<PBankFeedRuleAllocation>(this.detach_BankFeedRuleAllocation));
			this._BusinessEventLineTemplate = new EntitySet<PBusinessEventLineTemplate>(new Action<PBusinessEventLineTemplate>(this.attach_BusinessEventLineTemplate), new Action<PBusinessEventLineTemplate>(this.detach_BusinessEventLineTemplate));
			this._CompanyPreferences = new EntitySet<PCompanyPreferences>(new Action<PCompanyPreferences>(this.attach_CompanyPreferences), new Action<PCompanyPreferences>(this.detach_CompanyPreferences));
			this._Record = new EntitySet<PCompanyPreferences>(new Action<PCompanyPreferences>(this.attach_Record), new Action<PCompanyPreferences>(this.detach_Record));
			this._CompanyPreferences_SupplierFreightTaxCode = new EntitySet<PCompanyPreferences>(new Action<PCompanyPreferences>(this.attach_CompanyPreferences_SupplierFreightTaxCode), new Action<PCompanyPreferences>(this.detach_CompanyPreferences_SupplierFreightTaxCode));
			this._CompanyPreferences_SupplierTaxStatusTaxCode = new EntitySet<PCompanyPreferences>(new Action<PCompanyPreferences>(this.attach_CompanyPreferences_SupplierTaxStatusTaxCode), new Action<PCompanyPreferences>(this.detach_CompanyPreferences_SupplierTaxStatusTaxCode));
			this._ConsolidatedTaxCode = new EntitySet<PConsolidatedTaxCode>(new Action<PConsolidatedTaxCode>(this.attach_ConsolidatedTaxCode), new Action<PConsolidatedTaxCode>(this.detach_ConsolidatedTaxCode));
			this._ConsoliDatedTaxCode_Owner_TaxCode = new EntitySet<PConsolidatedTaxCode>(new Action<PConsolidatedTaxCode>(this.attach_ConsoliDatedTaxCode_Owner_TaxCode), new Action<PConsolidatedTaxCode>(this.detach_ConsoliDatedTaxCode_Owner_TaxCode));
			this._CustomerSellingDetails = new EntitySet<PCustomerSellingDetails>(new Action<PCustomerSellingDetails>(this.attach_CustomerSellingDetails), new Action<PCustomerSellingDetails>(this.detach_CustomerSellingDetails));
			this._CustomerSellingDetails_TaxCode1 = new EntitySet<PCustomerSellingDetails>(new Action<PCustomerSellingDetails>(this.attach_CustomerSellingDetails_TaxCode1), new Action<PCustomerSellingDetails>(this.detach_CustomerSellingDetails_TaxCode1));
			this._PurchaseOrderLineTemplate = new EntitySet<PPurchaseOrderFinancialLineTemplate>(new Action<PPurchaseOrderFinancialLineTemplate>(this.attach_PurchaseOrderLineTemplate), new Action<PPurchaseOrderFinancialLineTemplate>(this.detach_PurchaseOrderLineTemplate));
			this._PurchasedItem = new EntitySet<PPurchasedItem>(new Action<PPurchasedItem>(this.attach_PurchasedItem), new Action<PPurchasedItem>(this.detach_PurchasedItem));
			this._PurchaseQuoteLineTemplate = new EntitySet<PPurchaseQuoteFinancialLineTemplate>(new Action<PPurchaseQuoteFinancialLineTemplate>(this.attach_PurchaseQuoteLineTemplate), new Action<PPurchaseQuoteFinancialLineTemplate>(this.detach_PurchaseQuoteLineTemplate));
			this._SaleOrderLineTemplate = new EntitySet<PSaleOrderFinancialLineTemplate>(new Action<PSaleOrderFinancialLineTemplate>(this.attach_SaleOrderLineTemplate), new Action<PSaleOrderFinancialLineTemplate>(this.detach_SaleOrderLineTemplate));
			this._SaleQuoteLineTemplate = new EntitySet<PSaleQuoteFinancialLineTemplate>(new Action<PSaleQuoteFinancialLineTemplate>(this.attach_SaleQuoteLineTemplate), new Action<PSaleQuoteFinancialLineTemplate>(this.detach_SaleQuoteLineTemplate));
			this._SoldItem = new EntitySet<PSoldItem>(new Action<PSoldItem>(this.attach_SoldItem), new Action<PSoldItem>(this.detach_SoldItem));
			this._SupplierBuyingDetails = new EntitySet<PSupplierBuyingDetails>(new Action<PSupplierBuyingDetails>(this.attach_SupplierBuyingDetails), new Action<PSupplierBuyingDetails>(this.detach_SupplierBuyingDetails));
			this._SupplierBuyingDetails_TaxCode1 = new EntitySet<PSupplierBuyingDetails>(new Action<PSupplierBuyingDetails>(this.attach_SupplierBuyingDetails_TaxCode1), new Action<PSupplierBuyingDetails>(this.detach_SupplierBuyingDetails_TaxCode1));
			this._TaxCodeCollectedAccount = default(EntityRef<PTaxCodeCollectedAccount>);
			this._TaxCodePaidAccount = default(EntityRef<PTaxCodePaidAccount>);
			this._TaxTransaction = new EntitySet<PTaxTransaction>(new Action<PTaxTransaction>(this.attach_TaxTransaction), new Action<PTaxTransaction>(this.detach_TaxTransaction));
			this._TaxTransactionComponent = new EntitySet<PTaxTransactionComponent>(new Action<PTaxTransactionComponent>(this.attach_TaxTransactionComponent), new Action<PTaxTransactionComponent>(this.detach_TaxTransactionComponent));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// Assigning the current value raises no events, so the change tracker does not see
				// the entity as modified. Every scalar setter below follows this guard.
				if ((this._RecordID != value))
				{
					// The changing event must fire before the field is written, so a tracker
					// subscribed to it can still capture the old value. Reversing the order would
					// record the new value as the original.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				// Binary's equality operators compare contents, so a different array holding the
				// same bytes counts as unchanged.
				if ((this._ChangeCtr != value))
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}

		/// <summary>
		/// Stored as a double (SQL Float), so fractional rates are held as approximate binary
		/// values. Threshold, by contrast, is an exact decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rate", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double Rate
		{
			get
			{
				return this._Rate;
			}
			set
			{
				if ((this._Rate != value))
				{
					this.SendPropertyChanging();
					this._Rate = value;
					this.SendPropertyChanged("Rate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Threshold", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Threshold
		{
			get
			{
				return this._Threshold;
			}
			set
			{
				// The conversion to SqlDecimal with precision 19 and scale 6 serves only as a
				// range check: its result is discarded and the original decimal is stored. Scale 6
				// leaves 13 integer digits, so 9999999999999.5 passes, while 12345678901234 (14
				// digits) throws inside ConvertToPrecScale.
				if ((this._Threshold != value))
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal tmpValue;
						tmpValue = new System.Data.SqlTypes.SqlDecimal(value);
						tmpValue = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(tmpValue, 19, 6);
					}
					catch(System.Exception dbException)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataInvalid, dbException);
					}
					this.SendPropertyChanging();
					this._Threshold = value;
					this.SendPropertyChanged("Threshold");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> CardRecordId
		{
			get
			{
				return this._CardRecordId;
			}
			set
			{
				if ((this._CardRecordId != value))
				{
					// Once Card has been loaded or assigned, the key may change only through the
					// Card property. Changing it here throws
					// ForeignKeyReferenceAlreadyHasValueException rather than letting CardRecordId
					// and Card disagree. The check runs only when the value actually differs.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CardRecordId = value;
					this.SendPropertyChanged("CardRecordId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxCodeType", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short TaxCodeType
		{
			get
			{
				return this._TaxCodeType;
			}
			set
			{
				if ((this._TaxCodeType != value))
				{
					this.SendPropertyChanging();
					this._TaxCodeType = value;
					this.SendPropertyChanged("TaxCodeType");
				}
			}
		}

		/// <summary>
		/// Unlike Threshold and LastModified, the string columns get no length check in their
		/// setters. The NVarChar(255) and NVarChar(4000) sizes come into play only when the row is
		/// written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Code", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Code
		{
			get
			{
				return this._Code;
			}
			set
			{
				// String inequality compares by value, so assigning an equal string held in a
				// different instance raises no events. Null and the empty string count as
				// different values.
				if ((this._Code != value))
				{
					this.SendPropertyChanging();
					this._Code = value;
					this.SendPropertyChanged("Code");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IncludeInGstReturn", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IncludeInGstReturn
		{
			get
			{
				return this._IncludeInGstReturn;
			}
			set
			{
				if ((this._IncludeInGstReturn != value))
				{
					this.SendPropertyChanging();
					this._IncludeInGstReturn = value;
					this.SendPropertyChanged("IncludeInGstReturn");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSystem", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsSystem
		{
			get
			{
				return this._IsSystem;
			}
			set
			{
				if ((this._IsSystem != value))
				{
					this.SendPropertyChanging();
					this._IsSystem = value;
					this.SendPropertyChanged("IsSystem");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CollectedBehaviour", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CollectedBehaviour
		{
			get
			{
				return this._CollectedBehaviour;
			}
			set
			{
				if ((this._CollectedBehaviour != value))
				{
					this.SendPropertyChanging();
					this._CollectedBehaviour = value;
					this.SendPropertyChanged("CollectedBehaviour");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayedBehaviour", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int PayedBehaviour
		{
			get
			{
				return this._PayedBehaviour;
			}
			set
			{
				if ((this._PayedBehaviour != value))
				{
					this.SendPropertyChanging();
					this._PayedBehaviour = value;
					this.SendPropertyChanged("PayedBehaviour");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationMethod", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string CalculationMethod
		{
			get
			{
				return this._CalculationMethod;
			}
			set
			{
				if ((this._CalculationMethod != value))
				{
					this.SendPropertyChanging();
					this._CalculationMethod = value;
					this.SendPropertyChanged("CalculationMethod");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RoundingMethod", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string RoundingMethod
		{
			get
			{
				return this._RoundingMethod;
			}
			set
			{
				if ((this._RoundingMethod != value))
				{
					this.SendPropertyChanging();
					this._RoundingMethod = value;
					this.SendPropertyChanged("RoundingMethod");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				// Nullable comparison: replacing null with a Guid, or a Guid with null, counts as
				// a change; null to null does not.
				if ((this._UID != value))
				{
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime LastModified
		{
			get
			{
				return this._LastModified;
			}
			set
			{
				if ((this._LastModified != value))
				{
					// The range check uses SqlDateTime's limits, which are narrower than
					// DateTime's. For example, assigning DateTime.MinValue, which is also this
					// field's default, over any other value throws. The check runs only on a
					// change, and it throws before any event fires.
					if ((value < global::System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > global::System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataInvalid, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxCode_Card", Storage="_Card", ThisKey="CardRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				// Reading Entity can load the card on demand when the reference is deferred.
				PCard previousValue = this._Card.Entity;
				// Proceeds on a real change, or when nothing has been loaded or assigned yet. That
				// way the first assignment always marks the reference as assigned, even when it
				// sets null over an empty reference.
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The local reference is cleared before the card's TaxCode collection is told.
					// If the Remove calls back into this setter, it finds the reference already
					// null with a value assigned, and the guard stops any further work.
					if ((previousValue != null))
					{
						this._Card.Entity = null;
						previousValue.TaxCode.Remove(this);
					}
					this._Card.Entity = value;
					// The collection Add on the new card runs after the local reference is set, so
					// a callback into this setter sees the same card and does nothing. The key is
					// then written straight to _CardRecordId, because the CardRecordId setter
					// would throw now that Card has a value. A card with RecordID 42 gives
					// CardRecordId 42.
					if ((value != null))
					{
						value.TaxCode.Add(this);
						this._CardRecordId = value.RecordID;
					}
					else
					{
						// Assigning null removes the key as well, so CardRecordId becomes null. No
						// separate CardRecordId change event is raised; only "Card" is reported.
						this._CardRecordId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Account_TaxCode", Storage="_Account", ThisKey="RecordID", OtherKey="TaxCodeRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PAccount> Account
		{
			get
			{
				return this._Account;
			}
			// For this and every collection property below, the getter returns the live set. The
			// setter replaces the set's contents through Assign, so each removed item passes
			// through the detach callback and each new item through attach. The child's key column
			// is the one named by OtherKey.
			set
			{
				this._Account.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Activity_TaxCode", Storage="_Activity", ThisKey="RecordID", OtherKey="SoldTaxCodeId", DeleteRule="NO ACTION")]
		public EntitySet<PActivity> Activity
		{
			get
			{
				return this._Activity;
			}
			set
			{
				this._Activity.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedRuleAllocation_Tax", Storage="_BankFeedRuleAllocation", ThisKey="RecordID", OtherKey="TaxCodeId", DeleteRule="NO ACTION")]
		public EntitySet<PBankFeedRuleAllocation> BankFeedRuleAllocation
		{
			get
			{
				return this._BankFeedRuleAllocation;
			}
			set
			{
				this._BankFeedRuleAllocation.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_TaxCode", Storage="_BusinessEventLineTemplate", ThisKey="RecordID", OtherKey="TaxCodeId", DeleteRule="NO ACTION")]
		public EntitySet<PBusinessEventLineTemplate> BusinessEventLineTemplate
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
		/// Four PCompanyPreferences sets follow, each joined on a different default tax code
		/// column. One preferences row appears in every set whose column holds this RecordID, and
		/// each set's callbacks touch a different reference on that row.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanyPreferences_CustomerFreightTaxCode", Storage="_CompanyPreferences", ThisKey="RecordID", OtherKey="DefaultCustomerFreightTaxCodeId", DeleteRule="NO ACTION")]
		public EntitySet<PCompanyPreferences> CompanyPreferences
		{
			get
			{
				return this._CompanyPreferences;
			}
			set
			{
				this._CompanyPreferences.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanyPreferences_CustomerTaxStatusTaxCode", Storage="_Record", ThisKey="RecordID", OtherKey="DefaultCustomerTaxStatusTaxCodeId", DeleteRule="NO ACTION")]
		public EntitySet<PCompanyPreferences> Record
		{
			get
			{
				return this._Record;
			}
			set
			{
				this._Record.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanyPreferences_SupplierFreightTaxCode", Storage="_CompanyPreferences_SupplierFreightTaxCode", ThisKey="RecordID", OtherKey="DefaultSupplierFreightTaxCodeId", DeleteRule="NO ACTION")]
		public EntitySet<PCompanyPreferences> CompanyPreferences_SupplierFreightTaxCode
		{
			get
			{
				return this._CompanyPreferences_SupplierFreightTaxCode;
			}
			set
			{
				this._CompanyPreferences_SupplierFreightTaxCode.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanyPreferences_SupplierTaxStatusTaxCode", Storage="_CompanyPreferences_SupplierTaxStatusTaxCode", ThisKey="RecordID", OtherKey="DefaultSupplierTaxStatusTaxCodeId", DeleteRule="NO ACTION")]
		public EntitySet<PCompanyPreferences> CompanyPreferences_SupplierTaxStatusTaxCode
		{
			get
			{
				return this._CompanyPreferences_SupplierTaxStatusTaxCode;
			}
			set
			{
				this._CompanyPreferences_SupplierTaxStatusTaxCode.Assign(value);
			}
		}

		/// <summary>
		/// Two PConsolidatedTaxCode sets follow. This one holds rows where this code appears as an
		/// element (TaxCodeElementRecordId); the next holds rows where it is the owner
		/// (TaxCodeOwnerRecordId).
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ConsoliDatedTaxCode_Element_TaxCode", Storage="_ConsolidatedTaxCode", ThisKey="RecordID", OtherKey="TaxCodeElementRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PConsolidatedTaxCode> ConsolidatedTaxCode
		{
			get
			{
				return this._ConsolidatedTaxCode;
			}
			set
			{
				this._ConsolidatedTaxCode.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ConsoliDatedTaxCode_Owner_TaxCode", Storage="_ConsoliDatedTaxCode_Owner_TaxCode", ThisKey="RecordID", OtherKey="TaxCodeOwnerRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PConsolidatedTaxCode> ConsoliDatedTaxCode_Owner_TaxCode
		{
			get
			{
				return this._ConsoliDatedTaxCode_Owner_TaxCode;
			}
			set
			{
				this._ConsoliDatedTaxCode_Owner_TaxCode.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomerSellingDetails_TaxCode", Storage="_CustomerSellingDetails", ThisKey="RecordID", OtherKey="TaxCodeId", DeleteRule="NO ACTION")]
		public EntitySet<PCustomerSellingDetails> CustomerSellingDetails
		{
			get
			{
				return this._CustomerSellingDetails;
			}
			set
			{
				this._CustomerSellingDetails.Assign(value);
			}
		}

		/// <summary>
		/// Joined on FreightTaxCodeId, so it holds selling details that use this code for freight,
		/// while CustomerSellingDetails holds those using it as their main TaxCodeId. The two
		/// SupplierBuyingDetails sets split the same way.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomerSellingDetails_TaxCode1", Storage="_CustomerSellingDetails_TaxCode1", ThisKey="RecordID", OtherKey="FreightTaxCodeId", DeleteRule="NO ACTION")]
		public EntitySet<PCustomerSellingDetails> CustomerSellingDetails_TaxCode1
		{
			get
			{
				return this._CustomerSellingDetails_TaxCode1;
			}
			set
			{
				this._CustomerSellingDetails_TaxCode1.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLineTemplate_TaxCode", Storage="_PurchaseOrderLineTemplate", ThisKey="RecordID", OtherKey="TaxCodeId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseOrderFinancialLineTemplate> PurchaseOrderLineTemplate
		{
			get
			{
				return this._PurchaseOrderLineTemplate;
			}
			set
			{
				this._PurchaseOrderLineTemplate.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchasedItem_TaxCode", Storage="_PurchasedItem", ThisKey="RecordID", OtherKey="BuyTaxCodeId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchasedItem> PurchasedItem
		{
			get
			{
				return this._PurchasedItem;
			}
			set
			{
				this._PurchasedItem.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteLineTemplate_TaxCode", Storage="_PurchaseQuoteLineTemplate", ThisKey="RecordID", OtherKey="TaxCodeId", DeleteRule="NO ACTION")]
		public EntitySet<PPurchaseQuoteFinancialLineTemplate> PurchaseQuoteLineTemplate
		{
			get
			{
				return this._PurchaseQuoteLineTemplate;
			}
			set
			{
				this._PurchaseQuoteLineTemplate.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLineTemplate_TaxCode", Storage="_SaleOrderLineTemplate", ThisKey="RecordID", OtherKey="TaxCodeId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleOrderFinancialLineTemplate> SaleOrderLineTemplate
		{
			get
			{
				return this._SaleOrderLineTemplate;
			}
			set
			{
				this._SaleOrderLineTemplate.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteLineTemplate_TaxCode", Storage="_SaleQuoteLineTemplate", ThisKey="RecordID", OtherKey="TaxCodeId", DeleteRule="NO ACTION")]
		public EntitySet<PSaleQuoteFinancialLineTemplate> SaleQuoteLineTemplate
		{
			get
			{
				return this._SaleQuoteLineTemplate;
			}
			set
			{
				this._SaleQuoteLineTemplate.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SoldItem_TaxCode", Storage="_SoldItem", ThisKey="RecordID", OtherKey="SellTaxCodeId", DeleteRule="NO ACTION")]
		public EntitySet<PSoldItem> SoldItem
		{
			get
			{
				return this._SoldItem;
			}
			set
			{
				this._SoldItem.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierBuyingDetails_TaxCode", Storage="_SupplierBuyingDetails", ThisKey="RecordID", OtherKey="TaxCodeId", DeleteRule="NO ACTION")]
		public EntitySet<PSupplierBuyingDetails> SupplierBuyingDetails
		{
			get
			{
				return this._SupplierBuyingDetails;
			}
			set
			{
				this._SupplierBuyingDetails.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierBuyingDetails_TaxCode1", Storage="_SupplierBuyingDetails_TaxCode1", ThisKey="RecordID", OtherKey="FreightTaxCodeId", DeleteRule="NO ACTION")]
		public EntitySet<PSupplierBuyingDetails> SupplierBuyingDetails_TaxCode1
		{
			get
			{
				return this._SupplierBuyingDetails_TaxCode1;
			}
			set
			{
				this._SupplierBuyingDetails_TaxCode1.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxCodeCollectedAccount_TaxCode", Storage="_TaxCodeCollectedAccount", ThisKey="RecordID", OtherKey="TaxCodeId", IsUnique=true, IsForeignKey=false, DeleteRule="NO ACTION")]
		public PTaxCodeCollectedAccount TaxCodeCollectedAccount
		{
			get
			{
				return this._TaxCodeCollectedAccount.Entity;
			}
			set
			{
				// As with Card, reading Entity can load a deferred reference, and the guard lets
				// the first assignment through even when the value is unchanged.
				PTaxCodeCollectedAccount previousValue = this._TaxCodeCollectedAccount.Entity;
				if (((previousValue != value) 
							|| (this._TaxCodeCollectedAccount.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The local reference is nulled before the old account's TaxCode is cleared.
					// Any call back into this setter during that assignment then finds nothing
					// left to undo.
					if ((previousValue != null))
					{
						this._TaxCodeCollectedAccount.Entity = null;
						previousValue.TaxCode = null;
					}
					this._TaxCodeCollectedAccount.Entity = value;
					// Pointing the new account's TaxCode at this row is the only link update made.
					// Since IsForeignKey is false, there is no key column on this row to write.
					if ((value != null))
					{
						value.TaxCode = this;
					}
					this.SendPropertyChanged("TaxCodeCollectedAccount");
				}
			}
		}

		/// <summary>
		/// Follows the same steps as TaxCodeCollectedAccount, applied to the paid account.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxCodePaidAccount_TaxCode", Storage="_TaxCodePaidAccount", ThisKey="RecordID", OtherKey="TaxCodeId", IsUnique=true, IsForeignKey=false, DeleteRule="NO ACTION")]
		public PTaxCodePaidAccount TaxCodePaidAccount
		{
			get
			{
				return this._TaxCodePaidAccount.Entity;
			}
			set
			{
				PTaxCodePaidAccount previousValue = this._TaxCodePaidAccount.Entity;
				if (((previousValue != value) 
							|| (this._TaxCodePaidAccount.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TaxCodePaidAccount.Entity = null;
						previousValue.TaxCode = null;
					}
					this._TaxCodePaidAccount.Entity = value;
					if ((value != null))
					{
						value.TaxCode = this;
					}
					this.SendPropertyChanged("TaxCodePaidAccount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxTransaction_TaxCode", Storage="_TaxTransaction", ThisKey="RecordID", OtherKey="TaxCodeId", DeleteRule="NO ACTION")]
		public EntitySet<PTaxTransaction> TaxTransaction
		{
			get
			{
				return this._TaxTransaction;
			}
			set
			{
				this._TaxTransaction.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxTransactionComponent_TaxCode", Storage="_TaxTransactionComponent", ThisKey="RecordID", OtherKey="TaxCodeId", DeleteRule="NO ACTION")]
		public EntitySet<PTaxTransactionComponent> TaxTransactionComponent
		{
			get
			{
				return this._TaxTransactionComponent;
			}
			set
			{
				this._TaxTransactionComponent.Assign(value);
			}
		}

		/// <summary>
		/// NonSerialized keeps subscribers, such as a tracking DataContext or UI bindings, out of
		/// serialized copies. A deserialized entity starts with no handlers attached.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Does nothing when there are no subscribers. The attach and detach callbacks call it too,
		/// so adding or removing a child also registers as a pending change on this tax code, not
		/// only on the child.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Builds new args on each call so the handler receives the changed property's name, such
		/// as "Rate" or "Card".
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Called by the Account set when an account is added to it. Pointing the account's TaxCode
		/// at this row keeps the account's side of the link in step with the collection.
		/// </summary>
		private void attach_Account(PAccount entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = this;
		}
		
		/// <summary>
		/// Called when an account leaves the set; clearing its TaxCode means the account no longer
		/// points at this tax code.
		/// </summary>
		private void detach_Account(PAccount entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = null;
		}
		
		private void attach_Activity(PActivity entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = this;
		}
		
		private void detach_Activity(PActivity entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = null;
		}
		
		private void attach_BankFeedRuleAllocation(PBankFeedRuleAllocation entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = this;
		}
		
		private void detach_BankFeedRuleAllocation(PBankFeedRuleAllocation entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = null;
		}
		
		private void attach_BusinessEventLineTemplate(PBusinessEventLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = this;
		}
		
		private void detach_BusinessEventLineTemplate(PBusinessEventLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = null;
		}
		
		/// <summary>
		/// For the set joined on DefaultCustomerFreightTaxCodeId, this callback sets the
		/// preferences row's TaxCode property.
		/// </summary>
		private void attach_CompanyPreferences(PCompanyPreferences entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = this;
		}
		
		private void detach_CompanyPreferences(PCompanyPreferences entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = null;
		}
		
		/// <summary>
		/// Sets DefaultCustomerTaxStatusTaxCode, the reference paired with the
		/// DefaultCustomerTaxStatusTaxCodeId join used by the Record set.
		/// </summary>
		private void attach_Record(PCompanyPreferences entity)
		{
			this.SendPropertyChanging();
			entity.DefaultCustomerTaxStatusTaxCode = this;
		}
		
		private void detach_Record(PCompanyPreferences entity)
		{
			this.SendPropertyChanging();
			entity.DefaultCustomerTaxStatusTaxCode = null;
		}
		
		/// <summary>
		/// Keeps DefaultSupplierFreightTaxCode on the preferences row in step with membership in
		/// the supplier freight set.
		/// </summary>
		private void attach_CompanyPreferences_SupplierFreightTaxCode(PCompanyPreferences entity)
		{
			this.SendPropertyChanging();
			entity.DefaultSupplierFreightTaxCode = this;
		}
		
		private void detach_CompanyPreferences_SupplierFreightTaxCode(PCompanyPreferences entity)
		{
			this.SendPropertyChanging();
			entity.DefaultSupplierFreightTaxCode = null;
		}
		
		/// <summary>
		/// Keeps DefaultSupplierTaxStatusTaxCode on the preferences row in step with membership in
		/// the supplier tax status set.
		/// </summary>
		private void attach_CompanyPreferences_SupplierTaxStatusTaxCode(PCompanyPreferences entity)
		{
			this.SendPropertyChanging();
			entity.DefaultSupplierTaxStatusTaxCode = this;
		}
		
		private void detach_CompanyPreferences_SupplierTaxStatusTaxCode(PCompanyPreferences entity)
		{
			this.SendPropertyChanging();
			entity.DefaultSupplierTaxStatusTaxCode = null;
		}
		
		private void attach_ConsolidatedTaxCode(PConsolidatedTaxCode entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = this;
		}
		
		private void detach_ConsolidatedTaxCode(PConsolidatedTaxCode entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = null;
		}
		
		/// <summary>
		/// The owner set updates TaxCodeOwnerRecord, while the element set above updates the
		/// consolidated row's TaxCode.
		/// </summary>
		private void attach_ConsoliDatedTaxCode_Owner_TaxCode(PConsolidatedTaxCode entity)
		{
			this.SendPropertyChanging();
			entity.TaxCodeOwnerRecord = this;
		}
		
		private void detach_ConsoliDatedTaxCode_Owner_TaxCode(PConsolidatedTaxCode entity)
		{
			this.SendPropertyChanging();
			entity.TaxCodeOwnerRecord = null;
		}
		
		private void attach_CustomerSellingDetails(PCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = this;
		}
		
		private void detach_CustomerSellingDetails(PCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = null;
		}
		
		/// <summary>
		/// The freight set updates FreightTaxCode on the selling details, while the main set above
		/// updates their TaxCode.
		/// </summary>
		private void attach_CustomerSellingDetails_TaxCode1(PCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.FreightTaxCode = this;
		}
		
		private void detach_CustomerSellingDetails_TaxCode1(PCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.FreightTaxCode = null;
		}
		
		private void attach_PurchaseOrderLineTemplate(PPurchaseOrderFinancialLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = this;
		}
		
		private void detach_PurchaseOrderLineTemplate(PPurchaseOrderFinancialLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = null;
		}
		
		private void attach_PurchasedItem(PPurchasedItem entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = this;
		}
		
		private void detach_PurchasedItem(PPurchasedItem entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = null;
		}
		
		private void attach_PurchaseQuoteLineTemplate(PPurchaseQuoteFinancialLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = this;
		}
		
		private void detach_PurchaseQuoteLineTemplate(PPurchaseQuoteFinancialLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = null;
		}
		
		private void attach_SaleOrderLineTemplate(PSaleOrderFinancialLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = this;
		}
		
		private void detach_SaleOrderLineTemplate(PSaleOrderFinancialLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = null;
		}
		
		private void attach_SaleQuoteLineTemplate(PSaleQuoteFinancialLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = this;
		}
		
		private void detach_SaleQuoteLineTemplate(PSaleQuoteFinancialLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = null;
		}
		
		private void attach_SoldItem(PSoldItem entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = this;
		}
		
		private void detach_SoldItem(PSoldItem entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = null;
		}
		
		private void attach_SupplierBuyingDetails(PSupplierBuyingDetails entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = this;
		}
		
		private void detach_SupplierBuyingDetails(PSupplierBuyingDetails entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = null;
		}
		
		/// <summary>
		/// As on the customer side, the supplier freight set updates FreightTaxCode rather than
		/// TaxCode.
		/// </summary>
		private void attach_SupplierBuyingDetails_TaxCode1(PSupplierBuyingDetails entity)
		{
			this.SendPropertyChanging();
			entity.FreightTaxCode = this;
		}
		
		private void detach_SupplierBuyingDetails_TaxCode1(PSupplierBuyingDetails entity)
		{
			this.SendPropertyChanging();
			entity.FreightTaxCode = null;
		}
		
		/// <summary>
		/// Called when a tax transaction is added to the TaxTransaction set; it points the
		/// transaction's TaxCode at this row.
		/// </summary>
		private void attach_TaxTransaction(PTaxTransaction entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = this;
		}
		
		private void detach_TaxTransaction(PTaxTransaction entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = null;
		}
		
		private void attach_TaxTransactionComponent(PTaxTransactionComponent entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = this;
		}
		
		/// <summary>
		/// Called when a component leaves the set; it clears the component's TaxCode, which ends
		/// the callback pairs for all nineteen collections.
		/// </summary>
		private void detach_TaxTransactionComponent(PTaxTransactionComponent entity)
		{
			this.SendPropertyChanging();
			entity.TaxCode = null;
		}
	}
}
#pragma warning restore 1591
