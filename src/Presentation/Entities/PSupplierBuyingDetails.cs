/*
 * Maps one row of the SupplierBuyingDetails table to an object that holds a supplier's purchasing
 * settings: plain number, text and flag columns, plus foreign keys to an account, a card, a
 * comment, a shipping method, two tax codes and a term. Each scalar setter does nothing when the
 * value is unchanged. Otherwise it calls its partial Changing hook, raises PropertyChanging,
 * stores the value, raises PropertyChanged and then calls its partial Changed hook. Decimal
 * setters first check that the value fits Decimal(19,6). Foreign-key id setters refuse to change
 * once the related entity is loaded or assigned, and the association setters keep the id field and
 * the other side's collection in step.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.ComponentModel;
using System.Data.SqlTypes;

using IAPI = VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// PSupplierBuyingDetails
	/// </summary>


	[global::System.Data.Linq.Mapping.TableAttribute(Name="SupplierBuyingDetails")]
	[Serializable]
	public partial class PSupplierBuyingDetails : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance, built once and shared by every object of this class, is passed with every
		/// PropertyChanging notification. That event therefore never says which property is about
		/// to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;

		/// <summary>
		/// Holds the row's rowversion value, which the database sets and which is read back through
		/// the ChangeCtr property.
		/// </summary>
		private global::System.Data.Linq.Binary _ChangeCtr;

		/// <summary>
		/// Foreign key to the RecordID of the related PCard. It is set either directly or, through
		/// the Card association setter, copied from the card.
		/// </summary>
		private int _SupplierId;

		private int _PurchaseLayoutType;

		private int _DeliveryType;

		private string _Memo;

		private decimal _BillingRate;

		private string _ABNNumber;

		private string _ABNBranch;

		private string _TaxIdNumber;

		private bool _UseSupplierTaxCode;

		private decimal _CreditLimit;

		private decimal _CreditLimitForeign;

		private int _TermsId;

		/// <summary>
		/// Nullable foreign key to the RecordID of the related PAccount; null means no expense
		/// account is linked.
		/// </summary>
		private System.Nullable<int> _ExpenseAccountId;

		private System.Nullable<int> _CommentId;

		private System.Nullable<int> _ShippingMethodId;

		private int _TaxCodeId;

		private int _FreightTaxCodeId;

		private System.Nullable<double> _VolumeDiscount;

		private decimal _CostPerHour;

		private string _PrintedForm;

		private bool _IsReportable;

		private System.Nullable<bool> _TaxablePaymentsReporting;
		
		/// <summary>
		/// Each EntityRef holds one related entity. While it has no loaded or assigned value, the
		/// matching id property may still be set directly.
		/// </summary>
		private EntityRef<PAccount> _Account;
		
		private EntityRef<PCard> _Card;
		
		private EntityRef<PComment> _Comment;
		
		private EntityRef<PShippingMethod> _ShippingMethod;
		
		private EntityRef<PTaxCode> _TaxCode;
		
		/// <summary>
		/// A second reference to a PTaxCode, kept apart from _TaxCode so that freight can use a
		/// different tax code from the main one.
		/// </summary>
		private EntityRef<PTaxCode> _FreightTaxCode;
		
		private EntityRef<PTerm> _Term;

		public PSupplierBuyingDetails()
		{
			// A default EntityRef has nothing loaded or assigned, so each foreign-key id setter
			// stays usable until its association is first set.
			this._Account = default(EntityRef<PAccount>);
			this._Card = default(EntityRef<PCard>);
			this._Comment = default(EntityRef<PComment>);
			this._ShippingMethod = default(EntityRef<PShippingMethod>);
			this._TaxCode = default(EntityRef<PTaxCode>);
			this._FreightTaxCode = default(EntityRef<PTaxCode>);
			this._Term = default(EntityRef<PTerm>);
			// Runs last so that any implementation of the hook sees every reference already reset;
			// if no part of the class implements it, the call does nothing.
			OnCreated();
		}
		

		/// <summary>
		/// Identity primary key filled in by the database. AutoSync.OnInsert reads the new value
		/// back into the object after an insert. As on every column here, UpdateCheck.Never leaves
		/// it out of the optimistic concurrency check, which rests on ChangeCtr instead.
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
				// Setting the current value again skips the hooks and both events, so the change
				// tracker records no change.
				if ((this._RecordID != value))
				{
					this.OnRecordIDChanging(value);
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					this.OnRecordIDChanged();
				}
			}
		}
		

		/// <summary>
		/// Row version column. IsVersion makes it the value LINQ to SQL compares to detect
		/// conflicting updates, and AutoSync.Always refreshes it after every insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public global::System.Data.Linq.Binary ChangeCtr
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
		/// Foreign key column for the Card association.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int SupplierId
		{
			get
			{
				return this._SupplierId;
			}
			set
			{
				if ((this._SupplierId != value))
				{
					// Once Card holds a loaded or assigned entity, a new raw id would disagree
					// with that entity, so the setter throws instead; change the link through
					// Card.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnSupplierIdChanging(value);
					this.SendPropertyChanging();
					this._SupplierId = value;
					this.SendPropertyChanged("SupplierId");
					this.OnSupplierIdChanged();
				}
			}
		}
		

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurchaseLayoutType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int PurchaseLayoutType
		{
			get
			{
				return this._PurchaseLayoutType;
			}
			set
			{
				if ((this._PurchaseLayoutType != value))
				{
					this.OnPurchaseLayoutTypeChanging(value);
					this.SendPropertyChanging();
					this._PurchaseLayoutType = value;
					this.SendPropertyChanged("PurchaseLayoutType");
					this.OnPurchaseLayoutTypeChanged();
				}
			}
		}
		

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliveryType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DeliveryType
		{
			get
			{
				return this._DeliveryType;
			}
			set
			{
				if ((this._DeliveryType != value))
				{
					this.OnDeliveryTypeChanging(value);
					this.SendPropertyChanging();
					this._DeliveryType = value;
					this.SendPropertyChanged("DeliveryType");
					this.OnDeliveryTypeChanged();
				}
			}
		}
		

		/// <summary>
		/// A null Memo is allowed because the column accepts NULL; text longer than 4000 characters
		/// is not checked here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Memo", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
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
		

		/// <summary>
		/// Stored as Decimal(19,6), which leaves 13 digits before the decimal point.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillingRate", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal BillingRate
		{
			get
			{
				return this._BillingRate;
			}
			set
			{
				if ((this._BillingRate != value))
				{
					try
					{
						   // The converted result is thrown away; the call is only a test that the
						   // value fits precision 19 and scale 6. For example, 1234567890123.5 (13
						   // integer digits) passes, but 10000000000000 (14 digits) fails.
						   SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						   // Any failure of the conversion is rethrown as a HuxleyDataException
						   // with the precision code and the original exception inside. The field
						   // keeps its old value and no event is raised.
						   throw new IAPI.HuxleyDataException(IAPI.ExceptionCodes.DATATYPE_PRECISION_EXCEED, ex);
					}	
					this.OnBillingRateChanging(value);
					this.SendPropertyChanging();
					this._BillingRate = value;
					this.SendPropertyChanged("BillingRate");
					this.OnBillingRateChanged();
				}
			}
		}
		

		/// <summary>
		/// This and the next two text columns are nullable NVarChar(255); the setters do not check
		/// length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABNNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string ABNNumber
		{
			get
			{
				return this._ABNNumber;
			}
			set
			{
				if ((this._ABNNumber != value))
				{
					this.OnABNNumberChanging(value);
					this.SendPropertyChanging();
					this._ABNNumber = value;
					this.SendPropertyChanged("ABNNumber");
					this.OnABNNumberChanged();
				}
			}
		}
		

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABNBranch", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string ABNBranch
		{
			get
			{
				return this._ABNBranch;
			}
			set
			{
				if ((this._ABNBranch != value))
				{
					this.OnABNBranchChanging(value);
					this.SendPropertyChanging();
					this._ABNBranch = value;
					this.SendPropertyChanged("ABNBranch");
					this.OnABNBranchChanged();
				}
			}
		}
		

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxIdNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string TaxIdNumber
		{
			get
			{
				return this._TaxIdNumber;
			}
			set
			{
				if ((this._TaxIdNumber != value))
				{
					this.OnTaxIdNumberChanging(value);
					this.SendPropertyChanging();
					this._TaxIdNumber = value;
					this.SendPropertyChanged("TaxIdNumber");
					this.OnTaxIdNumberChanged();
				}
			}
		}
		

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseSupplierTaxCode", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool UseSupplierTaxCode
		{
			get
			{
				return this._UseSupplierTaxCode;
			}
			set
			{
				if ((this._UseSupplierTaxCode != value))
				{
					this.OnUseSupplierTaxCodeChanging(value);
					this.SendPropertyChanging();
					this._UseSupplierTaxCode = value;
					this.SendPropertyChanged("UseSupplierTaxCode");
					this.OnUseSupplierTaxCodeChanged();
				}
			}
		}
		

		/// <summary>
		/// Uses the same Decimal(19,6) range check as BillingRate before any hook or event runs.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditLimit", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal CreditLimit
		{
			get
			{
				return this._CreditLimit;
			}
			set
			{
				if ((this._CreditLimit != value))
				{
					try
					{
						   // Throws for a value with more than 13 integer digits, which the catch
						   // below turns into a HuxleyDataException.
						   SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						   throw new IAPI.HuxleyDataException(IAPI.ExceptionCodes.DATATYPE_PRECISION_EXCEED, ex);
					}	
					this.OnCreditLimitChanging(value);
					this.SendPropertyChanging();
					this._CreditLimit = value;
					this.SendPropertyChanged("CreditLimit");
					this.OnCreditLimitChanged();
				}
			}
		}
		

		/// <summary>
		/// Same range check as CreditLimit, kept as a separate column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditLimitForeign", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal CreditLimitForeign
		{
			get
			{
				return this._CreditLimitForeign;
			}
			set
			{
				if ((this._CreditLimitForeign != value))
				{
					try
					{
						   SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						   throw new IAPI.HuxleyDataException(IAPI.ExceptionCodes.DATATYPE_PRECISION_EXCEED, ex);
					}		
					this.OnCreditLimitForeignChanging(value);
					this.SendPropertyChanging();
					this._CreditLimitForeign = value;
					this.SendPropertyChanged("CreditLimitForeign");
					this.OnCreditLimitForeignChanged();
				}
			}
		}
		

		/// <summary>
		/// Foreign key to the related PTerm's RecordID. It is guarded the same way as SupplierId
		/// once Term has been loaded or assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TermsId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int TermsId
		{
			get
			{
				return this._TermsId;
			}
			set
			{
				if ((this._TermsId != value))
				{
					// Throws if the Term reference already holds a value; the Term setter updates
					// this id itself.
					if (this._Term.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnTermsIdChanging(value);
					this.SendPropertyChanging();
					this._TermsId = value;
					this.SendPropertyChanged("TermsId");
					this.OnTermsIdChanged();
				}
			}
		}
		

		/// <summary>
		/// Nullable foreign key for the Account association. Null and a number count as different
		/// values here, so clearing it raises the events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpenseAccountId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ExpenseAccountId
		{
			get
			{
				return this._ExpenseAccountId;
			}
			set
			{
				if ((this._ExpenseAccountId != value))
				{
					// Throws once Account has been loaded or assigned; change the link through
					// Account instead.
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnExpenseAccountIdChanging(value);
					this.SendPropertyChanging();
					this._ExpenseAccountId = value;
					this.SendPropertyChanged("ExpenseAccountId");
					this.OnExpenseAccountIdChanged();
				}
			}
		}
		

		/// <summary>
		/// Nullable foreign key for the Comment association, guarded by the Comment reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommentId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> CommentId
		{
			get
			{
				return this._CommentId;
			}
			set
			{
				if ((this._CommentId != value))
				{
					if (this._Comment.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCommentIdChanging(value);
					this.SendPropertyChanging();
					this._CommentId = value;
					this.SendPropertyChanged("CommentId");
					this.OnCommentIdChanged();
				}
			}
		}
		

		/// <summary>
		/// Nullable foreign key for the ShippingMethod association, guarded by the ShippingMethod
		/// reference.
		/// </summary>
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
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnShippingMethodIdChanging(value);
					this.SendPropertyChanging();
					this._ShippingMethodId = value;
					this.SendPropertyChanged("ShippingMethodId");
					this.OnShippingMethodIdChanged();
				}
			}
		}
		

		/// <summary>
		/// Non-nullable foreign key for the TaxCode association, so a row always names a tax code
		/// id.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxCodeId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int TaxCodeId
		{
			get
			{
				return this._TaxCodeId;
			}
			set
			{
				if ((this._TaxCodeId != value))
				{
					if (this._TaxCode.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnTaxCodeIdChanging(value);
					this.SendPropertyChanging();
					this._TaxCodeId = value;
					this.SendPropertyChanged("TaxCodeId");
					this.OnTaxCodeIdChanged();
				}
			}
		}
		

		/// <summary>
		/// Non-nullable foreign key for the FreightTaxCode association. It points at the same table
		/// as TaxCodeId but through its own reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FreightTaxCodeId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int FreightTaxCodeId
		{
			get
			{
				return this._FreightTaxCodeId;
			}
			set
			{
				if ((this._FreightTaxCodeId != value))
				{
					if (this._FreightTaxCode.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnFreightTaxCodeIdChanging(value);
					this.SendPropertyChanging();
					this._FreightTaxCodeId = value;
					this.SendPropertyChanged("FreightTaxCodeId");
					this.OnFreightTaxCodeIdChanged();
				}
			}
		}
		

		/// <summary>
		/// Nullable Float column. The lifted comparison treats null as different from any number,
		/// so going from null to 0 raises the events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VolumeDiscount", DbType="Float", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<double> VolumeDiscount
		{
			get
			{
				return this._VolumeDiscount;
			}
			set
			{
				if ((this._VolumeDiscount != value))
				{
					this.OnVolumeDiscountChanging(value);
					this.SendPropertyChanging();
					this._VolumeDiscount = value;
					this.SendPropertyChanged("VolumeDiscount");
					this.OnVolumeDiscountChanged();
				}
			}
		}
		

		/// <summary>
		/// The same Decimal(19,6) check is applied, although the column's DbType has no NOT NULL
		/// while the property is a non-nullable decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostPerHour", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public decimal CostPerHour
		{
			get
			{
				return this._CostPerHour;
			}
			set
			{
				if ((this._CostPerHour != value))
				{
					try
					{
						   SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						   throw new IAPI.HuxleyDataException(IAPI.ExceptionCodes.DATATYPE_PRECISION_EXCEED, ex);
					}	
					this.OnCostPerHourChanging(value);
					this.SendPropertyChanging();
					this._CostPerHour = value;
					this.SendPropertyChanged("CostPerHour");
					this.OnCostPerHourChanged();
				}
			}
		}
		

		/// <summary>
		/// Nullable NVarChar(255) text; the length is not checked here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintedForm", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string PrintedForm
		{
			get
			{
				return this._PrintedForm;
			}
			set
			{
				if ((this._PrintedForm != value))
				{
					this.OnPrintedFormChanging(value);
					this.SendPropertyChanging();
					this._PrintedForm = value;
					this.SendPropertyChanged("PrintedForm");
					this.OnPrintedFormChanged();
				}
			}
		}
		

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsReportable", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsReportable
		{
			get
			{
				return this._IsReportable;
			}
			set
			{
				if ((this._IsReportable != value))
				{
					this.OnIsReportableChanging(value);
					this.SendPropertyChanging();
					this._IsReportable = value;
					this.SendPropertyChanged("IsReportable");
					this.OnIsReportableChanged();
				}
			}
		}
		

		/// <summary>
		/// Three-state flag. The lifted comparison treats null as different from false, so going
		/// from null to false raises the events.
		/// </summary>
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

    #region Associations

		/// <summary>
		/// Links this row to a PAccount through ExpenseAccountId. The account lists this row in its
		/// SupplierBuyingDetails collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierBuyingDetails_Account", Storage="_Account", ThisKey="ExpenseAccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PAccount previousValue = this._Account.Entity;
				// The second test lets the first assignment through even when it equals the
				// current value, which is null while nothing has been loaded.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					// PropertyChanging is raised before either side changes, so a listener sees
					// the old state.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared, and only then is this row taken out of the old
						// account's collection, so the row leaves its old parent before it joins
						// the new one.
						this._Account.Entity = null;
						previousValue.SupplierBuyingDetails.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						// Adds this row to the new account's collection so both sides agree.
						value.SupplierBuyingDetails.Add(this);
						// Writes the backing field directly, with no id hooks or id events. The
						// ExpenseAccountId setter would throw here, because the reference now has
						// an assigned value. For example, an account with RecordID 42 sets the key
						// to 42.
						this._ExpenseAccountId = value.RecordID;
					}
					else
					{
						// Clearing the account also clears the key to null, so the row no longer
						// points anywhere.
						this._ExpenseAccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}

		/// <summary>
		/// Links this row to a PCard through SupplierId, following the same detach, attach and
		/// copy-key steps as Account.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierBuyingDetails_Card", Storage="_Card", ThisKey="SupplierId", OtherKey="RecordID", IsForeignKey=true)]
		public PCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PCard previousValue = this._Card.Entity;
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Card.Entity = null;
						previousValue.SupplierBuyingDetails.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.SupplierBuyingDetails.Add(this);
						// Copies the card's RecordID into the key field directly; the SupplierId
						// setter would throw now that Card is assigned.
						this._SupplierId = value.RecordID;
					}
					else
					{
						// SupplierId is a non-nullable int, so removing the card leaves it at 0
						// rather than null.
						this._SupplierId = default(int);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}
		
		/// <summary>
		/// Links to a PComment through the nullable CommentId; clearing the comment sets the key
		/// back to null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierBuyingDetails_Comment", Storage="_Comment", ThisKey="CommentId", OtherKey="RecordID", IsForeignKey=true)]
		public PComment Comment
		{
			get
			{
				return this._Comment.Entity;
			}
			set
			{
				PComment previousValue = this._Comment.Entity;
				if (((previousValue != value) 
							|| (this._Comment.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Comment.Entity = null;
						previousValue.SupplierBuyingDetails.Remove(this);
					}
					this._Comment.Entity = value;
					if ((value != null))
					{
						value.SupplierBuyingDetails.Add(this);
						this._CommentId = value.RecordID;
					}
					else
					{
						this._CommentId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Comment");
				}
			}
		}
		
		/// <summary>
		/// Links to a PShippingMethod through the nullable ShippingMethodId, using the same steps
		/// as Account.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierBuyingDetails_ShippingMethod", Storage="_ShippingMethod", ThisKey="ShippingMethodId", OtherKey="RecordID", IsForeignKey=true)]
		public PShippingMethod ShippingMethod
		{
			get
			{
				return this._ShippingMethod.Entity;
			}
			set
			{
				PShippingMethod previousValue = this._ShippingMethod.Entity;
				if (((previousValue != value) 
							|| (this._ShippingMethod.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ShippingMethod.Entity = null;
						previousValue.SupplierBuyingDetails.Remove(this);
					}
					this._ShippingMethod.Entity = value;
					if ((value != null))
					{
						value.SupplierBuyingDetails.Add(this);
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
		/// Links to the main PTaxCode through TaxCodeId. Removing the tax code sets the id to 0,
		/// because the column is non-nullable.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierBuyingDetails_TaxCode", Storage="_TaxCode", ThisKey="TaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public PTaxCode TaxCode
		{
			get
			{
				return this._TaxCode.Entity;
			}
			set
			{
				PTaxCode previousValue = this._TaxCode.Entity;
				if (((previousValue != value) 
							|| (this._TaxCode.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TaxCode.Entity = null;
						previousValue.SupplierBuyingDetails.Remove(this);
					}
					this._TaxCode.Entity = value;
					if ((value != null))
					{
						value.SupplierBuyingDetails.Add(this);
						this._TaxCodeId = value.RecordID;
					}
					else
					{
						this._TaxCodeId = default(int);
					}
					this.SendPropertyChanged("TaxCode");
				}
			}
		}
		
		/// <summary>
		/// The freight tax code is a second association to PTaxCode through FreightTaxCodeId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierBuyingDetails_TaxCode1", Storage="_FreightTaxCode", ThisKey="FreightTaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public PTaxCode FreightTaxCode
		{
			get
			{
				return this._FreightTaxCode.Entity;
			}
			set
			{
				PTaxCode previousValue = this._FreightTaxCode.Entity;
				if (((previousValue != value) 
							|| (this._FreightTaxCode.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._FreightTaxCode.Entity = null;
						// Uses the tax code's SupplierBuyingDetails_TaxCode1 collection, not
						// SupplierBuyingDetails. One tax code used for both roles therefore lists
						// this row once in each collection.
						previousValue.SupplierBuyingDetails_TaxCode1.Remove(this);
					}
					this._FreightTaxCode.Entity = value;
					if ((value != null))
					{
						// Joins the freight-side collection of the new tax code, then copies its
						// RecordID into FreightTaxCodeId.
						value.SupplierBuyingDetails_TaxCode1.Add(this);
						this._FreightTaxCodeId = value.RecordID;
					}
					else
					{
						this._FreightTaxCodeId = default(int);
					}
					this.SendPropertyChanged("FreightTaxCode");
				}
			}
		}
		
		/// <summary>
		/// Links to a PTerm through TermsId. Removing the term sets the id to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SupplierBuyingDetails_Term", Storage="_Term", ThisKey="TermsId", OtherKey="RecordID", IsForeignKey=true)]
		public PTerm Term
		{
			get
			{
				return this._Term.Entity;
			}
			set
			{
				PTerm previousValue = this._Term.Entity;
				if (((previousValue != value) 
							|| (this._Term.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Term.Entity = null;
						previousValue.SupplierBuyingDetails.Remove(this);
					}
					this._Term.Entity = value;
					if ((value != null))
					{
						value.SupplierBuyingDetails.Add(this);
						// Bypasses the TermsId setter, which would throw because the Term
						// reference now holds a value.
						this._TermsId = value.RecordID;
					}
					else
					{
						this._TermsId = default(int);
					}
					this.SendPropertyChanged("Term");
				}
			}
		}

    #endregion
    
    /// <summary>
    /// The class is Serializable, but the event's backing field is not serialized. A deserialized
    /// object has no subscribers until something subscribes again.
    /// </summary>
    [field: NonSerialized]
    public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a value is stored, with the name of the property or association that
		/// changed.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

    #region Extensibility Method Definitions

		/// <summary>
		/// Partial hooks declared with no body. When no other part of the class implements one,
		/// calls to it do nothing, and the setters only store the value and raise the events.
		/// </summary>
		partial void OnCreated();
		
		/// <summary>
		/// Each Changing hook gets the new value before it is stored and before PropertyChanging is
		/// raised. It can throw to stop the change.
		/// </summary>
		partial void OnRecordIDChanging(int value);
		
		/// <summary>
		/// Each Changed hook runs after the value is stored and PropertyChanged has been raised.
		/// </summary>
		partial void OnRecordIDChanged();
		
		partial void OnChangeCtrChanging(global::System.Data.Linq.Binary value);
		
		partial void OnChangeCtrChanged();
		
		partial void OnSupplierIdChanging(int value);
		
		partial void OnSupplierIdChanged();
		
		partial void OnPurchaseLayoutTypeChanging(int value);
		
		partial void OnPurchaseLayoutTypeChanged();
		
		partial void OnDeliveryTypeChanging(int value);
		
		partial void OnDeliveryTypeChanged();
		
		partial void OnMemoChanging(string value);
		
		partial void OnMemoChanged();
		
		partial void OnBillingRateChanging(decimal value);
		
		partial void OnBillingRateChanged();
		
		partial void OnABNNumberChanging(string value);
		
		partial void OnABNNumberChanged();
		
		partial void OnABNBranchChanging(string value);
		
		partial void OnABNBranchChanged();
		
		partial void OnTaxIdNumberChanging(string value);
		
		partial void OnTaxIdNumberChanged();
		
		partial void OnUseSupplierTaxCodeChanging(bool value);
		
		partial void OnUseSupplierTaxCodeChanged();
		
		partial void OnCreditLimitChanging(decimal value);
		
		partial void OnCreditLimitChanged();
		
		partial void OnCreditLimitForeignChanging(decimal value);
		
		partial void OnCreditLimitForeignChanged();
		
		partial void OnTermsIdChanging(int value);
		
		partial void OnTermsIdChanged();
		
		partial void OnExpenseAccountIdChanging(System.Nullable<int> value);
		
		partial void OnExpenseAccountIdChanged();
		
		partial void OnCommentIdChanging(System.Nullable<int> value);
		
		partial void OnCommentIdChanged();
		
		partial void OnShippingMethodIdChanging(System.Nullable<int> value);
		
		partial void OnShippingMethodIdChanged();
		
		partial void OnTaxCodeIdChanging(int value);
		
		partial void OnTaxCodeIdChanged();
		
		partial void OnFreightTaxCodeIdChanging(int value);
		
		partial void OnFreightTaxCodeIdChanged();
		
		partial void OnVolumeDiscountChanging(System.Nullable<double> value);
		
		partial void OnVolumeDiscountChanged();
		
		partial void OnCostPerHourChanging(decimal value);
		
		partial void OnCostPerHourChanged();
		
		partial void OnPrintedFormChanging(string value);
		
		partial void OnPrintedFormChanged();
		
		partial void OnIsReportableChanging(bool value);
		
		partial void OnIsReportableChanged();
		
		partial void OnTaxablePaymentsReportingChanging(System.Nullable<bool> value);
		
		partial void OnTaxablePaymentsReportingChanged();
    #endregion

		/// <summary>
		/// Raised by every setter before it writes; the association setters call it before touching
		/// either side. Subclasses may override it.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Every caller gets the same shared args object, so handlers cannot tell from it
				// which property is changing.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called by the scalar setters with the column property's name and by the association
		/// setters with the association's name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is created for each notification so that the property name is
				// carried along.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
