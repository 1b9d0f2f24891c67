/*
 * Maps sale order line templates, and several kinds of sale order line, onto database rows through
 * LINQ to SQL attributes. Each SaleOrderLineTemplate row is materialized as the class its Type
 * discriminator selects, so the financial, freight and header templates share the base columns and
 * the financial ones add their own. Every setter skips equal values and otherwise raises
 * PropertyChanging, stores, then raises PropertyChanged, which lets a data context track edits.
 * Decimal setters reject values that do not fit Decimal(19,6), and the date setter rejects values
 * outside the SQL datetime range, both by throwing HuxleyDataException. Each foreign key id and
 * its association property stay in step: assigning the entity rewrites the id and updates the
 * other side's collection, and direct id changes are refused once the entity is loaded or
 * assigned.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// The Type column value picks the class LINQ to SQL creates for a row. Code "1" is marked
	/// IsDefault, so a row whose Type matches none of these codes loads as the base class; a row
	/// with Type 4 loads as PSaleOrderFinancialLineTemplate.
	/// </summary>
	[InheritanceMapping(Code="10", Type=typeof(PSaleOrderProfessionalLineTemplate))]
	[InheritanceMapping(Code="1", Type=typeof(PSaleOrderLineTemplateBase), IsDefault=true)]
	[InheritanceMapping(Code="2", Type=typeof(PSaleOrderHeaderLineTemplate))]
	[InheritanceMapping(Code="9", Type=typeof(PSaleOrderMiscellaneousLineTemplate))]
	[InheritanceMapping(Code="5", Type=typeof(PSaleOrderLineTemplate))]
	[InheritanceMapping(Code="8", Type=typeof(PSaleOrderItemLineTemplate))]
	[InheritanceMapping(Code="4", Type=typeof(PSaleOrderFinancialLineTemplate))]
	[InheritanceMapping(Code="3", Type=typeof(PSaleOrderSubTotalLineTemplate))]
	[InheritanceMapping(Code="6", Type=typeof(PSaleOrderFreightLineTemplate))]
	[InheritanceMapping(Code="7", Type=typeof(PSaleOrderTimeBillingLineTemplate))]
	[Table(Name="SaleOrderLineTemplate")]
	[Serializable()]
	public class PSaleOrderLineTemplateBase : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// One shared args object with an empty property name serves every PropertyChanging event,
		/// so listeners learn that the object is about to change but not which property, and
		/// nothing is allocated per change.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		/// <summary>
		/// Protected rather than private so subclasses can reach the key directly.
		/// </summary>
		protected int _RecordID;
		private Binary _ChangeCtr;
		private int _Type;
		private string _Description;
		private int _ParentSaleOrderTemplateId;
		private int _LineNumber;
		/// <summary>
		/// Parent template reference; whether it HasLoadedOrAssignedValue decides if
		/// ParentSaleOrderTemplateId may still be set directly.
		/// </summary>
		private EntityRef<PSaleOrderTemplate> _SaleOrderTemplate;
		
		public PSaleOrderLineTemplateBase()
		{
			// Starts with nothing loaded or assigned, so ParentSaleOrderTemplateId is writable
			// until SaleOrderTemplate is read or set.
			this._SaleOrderTemplate = default(EntityRef<PSaleOrderTemplate>);
		}
				
		/// <summary>
		/// Identity primary key: IsDbGenerated means the database supplies the value, and
		/// AutoSync.OnInsert copies it back into _RecordID after the insert is submitted.
		/// </summary>
		[Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// Rowversion column: IsVersion makes this the column LINQ to SQL compares for optimistic
		/// concurrency on update and delete, which is why the other columns use UpdateCheck.Never;
		/// AutoSync.Always reloads it after every insert and update.
		/// </summary>
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		/// <summary>
		/// Discriminator read by the InheritanceMapping list when a row is loaded; changing it on
		/// an instance in memory cannot change that instance's CLR type.
		/// </summary>
		[Column(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never, IsDiscriminator=true)]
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
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
				}
			}
		}
		
		[Column(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_ParentSaleOrderTemplateId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ParentSaleOrderTemplateId
		{
			get
			{
				return this._ParentSaleOrderTemplateId;
			}
			set
			{
				if ((this._ParentSaleOrderTemplateId != value))
				{
					// Once the parent entity is loaded or assigned, the id must change through
					// SaleOrderTemplate, so this throws rather than let the id and the reference
					// disagree.
					if (this._SaleOrderTemplate.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ParentSaleOrderTemplateId = value;
					this.SendPropertyChanged("ParentSaleOrderTemplateId");
				}
			}
		}
		
		[Column(Storage="_LineNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int LineNumber
		{
			get
			{
				return this._LineNumber;
			}
			set
			{
				if ((this._LineNumber != value))
				{
					this.SendPropertyChanging();
					this._LineNumber = value;
					this.SendPropertyChanged("LineNumber");
				}
			}
		}
		
		/// <summary>
		/// ThisKey and OtherKey tie ParentSaleOrderTemplateId to the parent's RecordID.
		/// </summary>
		[Association(Name="FK_SaleOrderLineTemplate_SaleOrderTemplate", Storage="_SaleOrderTemplate", ThisKey="ParentSaleOrderTemplateId", OtherKey="RecordID", IsForeignKey=true)]
		public PSaleOrderTemplate SaleOrderTemplate
		{
			get
			{
				return this._SaleOrderTemplate.Entity;
			}
			set
			{
				PSaleOrderTemplate previousValue = this._SaleOrderTemplate.Entity;
				// Also proceeds when the reference has never been loaded or assigned, so even
				// assigning null on a fresh object marks the reference as assigned and locks the
				// id setter.
				if (((previousValue != value) 
							|| (this._SaleOrderTemplate.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before Remove means that if Remove re-enters this
						// setter with null, the setter finds nothing to change and returns.
						this._SaleOrderTemplate.Entity = null;
						previousValue.SaleOrderLineTemplate.Remove(this);
					}
					this._SaleOrderTemplate.Entity = value;
					if ((value != null))
					{
						value.SaleOrderLineTemplate.Add(this);
						// The id is copied from the parent at assignment: a template with RecordID
						// 42 sets ParentSaleOrderTemplateId to 42, with no change event raised for
						// the id property itself.
						this._ParentSaleOrderTemplateId = value.RecordID;
					}
					else
					{
						// The column is a non-nullable int, so detaching stores 0 rather than
						// null.
						this._ParentSaleOrderTemplateId = default(int);
					}
					this.SendPropertyChanged("SaleOrderTemplate");
				}
			}
		}
		/// <summary>
		/// NonSerialized on the event fields keeps subscribers out of binary serialization; a
		/// deserialized entity starts with no handlers on either event.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so subclasses can change how notifications are raised; the shared empty args
		/// keep this call allocation-free.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is built per change because, unlike the changing event, it
				// carries the property name.
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Adds account, job, tax code, two amounts and a date to the shared template table; rows with
	/// Type 4 load as this class, and PSaleOrderFreightLineTemplate inherits all of it.
	/// </summary>
	[Serializable()]
	public class PSaleOrderFinancialLineTemplate : PSaleOrderLineTemplateBase
	{
		/// <summary>
		/// Nullable because the columns are plain Int; null means no related row.
		/// </summary>
		private System.Nullable<int> _AccountId;
		private decimal _Amount;
		private decimal _AmountForeign;
		private System.Nullable<int> _JobId;
		private System.Nullable<int> _TaxCodeId;
		private System.Nullable<DateTime> _Date;
		private EntityRef<PAccount> _Account;
		private EntityRef<PJob> _Job;
		private EntityRef<PTaxCode> _TaxCode;
		
		/// <summary>
		/// All three references start unloaded, so AccountId, JobId and TaxCodeId can be set
		/// directly until their association property is read or set.
		/// </summary>
		public PSaleOrderFinancialLineTemplate()
		{
			this._Account = default(EntityRef<PAccount>);
			this._Job = default(EntityRef<PJob>);
			this._TaxCode = default(EntityRef<PTaxCode>);
		}
		
		[Column(Storage="_AccountId", DbType="Int")]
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
					this.SendPropertyChanging();
					this._AccountId = value;
					this.SendPropertyChanged("AccountId");
				}
			}
		}
		
		/// <summary>
		/// Decimal(19,6) holds at most 13 digits before the point and 6 after.
		/// </summary>
		[Column(Storage="_Amount", DbType="Decimal(19,6)")]
		public decimal Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if ((this._Amount != value))
				{
					try
					{
						// The conversion only tests the value: its result is discarded and the
						// original value is stored. It throws when more than 13 integer digits are
						// needed, for example 10000000000000m with 14 digits.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						// Any failure of the test conversion is reported with XL_OVERFLOW_11,
						// keeping the original exception as the inner one.
						throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.XL_OVERFLOW_11, ex);
					}
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[Column(Storage="_AmountForeign", DbType="Decimal(19,6)")]
		public decimal AmountForeign
		{
			get
			{
				return this._AmountForeign;
			}
			set
			{
				if ((this._AmountForeign != value))
				{
					try
					{
						// Same Decimal(19,6) test as Amount.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.XL_OVERFLOW_11, ex);
					}
					this.SendPropertyChanging();
					this._AmountForeign = value;
					this.SendPropertyChanged("AmountForeign");
				}
			}
		}
		
		[Column(Storage="_JobId", DbType="Int")]
		public System.Nullable<int> JobId
		{
			get
			{
				return this._JobId;
			}
			set
			{
				if ((this._JobId != value))
				{
					// Same rule as AccountId: change the job through Job once that reference is
					// loaded or assigned.
					if (this._Job.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._JobId = value;
					this.SendPropertyChanged("JobId");
				}
			}
		}
		
		[Column(Storage="_TaxCodeId", DbType="Int")]
		public System.Nullable<int> TaxCodeId
		{
			get
			{
				return this._TaxCodeId;
			}
			set
			{
				if ((this._TaxCodeId != value))
				{
					// Same rule again for the tax code reference.
					if (this._TaxCode.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TaxCodeId = value;
					this.SendPropertyChanged("TaxCodeId");
				}
			}
		}
		
		[Column(Storage="_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> Date
		{
			get
			{
				return this._Date;
			}
			set
			{
				if ((this._Date != value))
				{
					// Null is allowed and skips the range test. A non-null value must lie between
					// SqlDateTime.MinValue and MaxValue, so DateTime.MinValue, the default of an
					// unset DateTime, throws here.
					if (value != null)
					{
						if (((value.Value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue) 
									|| (value.Value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)))
						{
							throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.XL_OVERFLOW_11, "Invalid Date", value);
						}
					}
					this.SendPropertyChanging();
					this._Date = value;
					this.SendPropertyChanged("Date");
				}
			}
		}
		
		[Association(Name="FK_SaleOrderLineTemplate_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PAccount previousValue = this._Account.Entity;
				// Same pattern as SaleOrderTemplate; the account's SaleOrderLineTemplate
				// collection is kept in step with this reference.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						previousValue.SaleOrderLineTemplate.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.SaleOrderLineTemplate.Add(this);
						// AccountId is written straight to its field, so only the Account change
						// is announced and the id-setter lock is bypassed.
						this._AccountId = value.RecordID;
					}
					else
					{
						// These keys are nullable, so detaching stores null rather than 0.
						this._AccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		[Association(Name="FK_SaleOrderLineTemplate_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
		public PJob Job
		{
			get
			{
				return this._Job.Entity;
			}
			set
			{
				PJob previousValue = this._Job.Entity;
				// Same pattern as Account, keeping the job's SaleOrderLineTemplate collection in
				// step.
				if (((previousValue != value) 
							|| (this._Job.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Job.Entity = null;
						previousValue.SaleOrderLineTemplate.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						value.SaleOrderLineTemplate.Add(this);
						this._JobId = value.RecordID;
					}
					else
					{
						this._JobId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Job");
				}
			}
		}
		
		[Association(Name="FK_SaleOrderLineTemplate_TaxCode", Storage="_TaxCode", ThisKey="TaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public PTaxCode TaxCode
		{
			get
			{
				return this._TaxCode.Entity;
			}
			set
			{
				PTaxCode previousValue = this._TaxCode.Entity;
				// Same pattern as Account, keeping the tax code's SaleOrderLineTemplate collection
				// in step.
				if (((previousValue != value) 
							|| (this._TaxCode.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TaxCode.Entity = null;
						previousValue.SaleOrderLineTemplate.Remove(this);
					}
					this._TaxCode.Entity = value;
					if ((value != null))
					{
						value.SaleOrderLineTemplate.Add(this);
						this._TaxCodeId = value.RecordID;
					}
					else
					{
						this._TaxCodeId = default(Nullable<int>);
					}
					this.SendPropertyChanged("TaxCode");
				}
			}
		}
	}
	
	/// <summary>
	/// Freight sale order line with no members of its own; all columns and behaviour come from
	/// PSaleOrderFinancialLine.
	/// </summary>
	[Serializable()]
	public class PSaleOrderFreightLine : PSaleOrderFinancialLine
	{
		
		public PSaleOrderFreightLine()
		{
		}
	}
	
	/// <summary>
	/// Loaded for template rows with Type 6; adds nothing to the financial template's columns.
	/// </summary>
	[Serializable()]
	public class PSaleOrderFreightLineTemplate : PSaleOrderFinancialLineTemplate
	{
		
		public PSaleOrderFreightLineTemplate()
		{
		}
	}
	
	/// <summary>
	/// Header sale order line with no members of its own beyond PSaleOrderLineBase.
	/// </summary>
	[Serializable()]
	public class PSaleOrderHeaderLine : PSaleOrderLineBase
	{
		
		public PSaleOrderHeaderLine()
		{
		}
	}
	
	/// <summary>
	/// Loaded for template rows with Type 2; only the base columns apply.
	/// </summary>
	[Serializable()]
	public class PSaleOrderHeaderLineTemplate : PSaleOrderLineTemplateBase
	{
		
		public PSaleOrderHeaderLineTemplate()
		{
		}
	}
	
	/// <summary>
	/// Sale order line that adds unit count, unit amounts, discount, item and location on top of
	/// PSaleOrderFinancialLine, using the same validation and key-sync rules as the template
	/// classes.
	/// </summary>
	[Serializable()]
	public class PSaleOrderItemLine : PSaleOrderFinancialLine
	{
		private decimal _UnitCount;
		private decimal _UnitAmount;
		private decimal _UnitAmountForeign;
		private decimal _PercentDiscount;
		private System.Nullable<int> _ItemId;
		private System.Nullable<int> _LocationId;
		private System.Nullable<decimal> _UnitAmountInclusive;
		private System.Nullable<decimal> _UnitAmountInclusiveForeign;
		private EntityRef<PLocation> _Location;
		private EntityRef<PItem> _Item;
		
		/// <summary>
		/// Both references start unloaded, so ItemId and LocationId stay directly writable until
		/// Item or Location is read or set.
		/// </summary>
		public PSaleOrderItemLine()
		{
			this._Location = default(EntityRef<PLocation>);
			this._Item = default(EntityRef<PItem>);
		}
		
		[Column(Storage="_UnitCount", DbType="Decimal(19,6)")]
		public decimal UnitCount
		{
			get
			{
				return this._UnitCount;
			}
			set
			{
				if ((this._UnitCount != value))
				{
					try
					{
						// Same Decimal(19,6) test as the template amounts: a value needing more
						// than 13 integer digits throws XL_OVERFLOW_11.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.XL_OVERFLOW_11, ex);
					}
					this.SendPropertyChanging();
					this._UnitCount = value;
					this.SendPropertyChanged("UnitCount");
				}
			}
		}
		
		[Column(Storage="_UnitAmount", DbType="Decimal(19,6)")]
		public decimal UnitAmount
		{
			get
			{
				return this._UnitAmount;
			}
			set
			{
				if ((this._UnitAmount != value))
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.XL_OVERFLOW_11, ex);
					}
					this.SendPropertyChanging();
					this._UnitAmount = value;
					this.SendPropertyChanged("UnitAmount");
				}
			}
		}
		
		[Column(Storage="_UnitAmountForeign", DbType="Decimal(19,6)")]
		public decimal UnitAmountForeign
		{
			get
			{
				return this._UnitAmountForeign;
			}
			set
			{
				if ((this._UnitAmountForeign != value))
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.XL_OVERFLOW_11, ex);
					}
					this.SendPropertyChanging();
					this._UnitAmountForeign = value;
					this.SendPropertyChanged("UnitAmountForeign");
				}
			}
		}
		
		[Column(Storage="_PercentDiscount", DbType="Decimal(19,6)")]
		public decimal PercentDiscount
		{
			get
			{
				return this._PercentDiscount;
			}
			set
			{
				if ((this._PercentDiscount != value))
				{
					try
					{
						// Only the Decimal(19,6) test is applied; the setter sets no other bounds
						// on the value.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.XL_OVERFLOW_11, ex);
					}
					this.SendPropertyChanging();
					this._PercentDiscount = value;
					this.SendPropertyChanged("PercentDiscount");
				}
			}
		}
		
		[Column(Storage="_ItemId", DbType="Int")]
		public System.Nullable<int> ItemId
		{
			get
			{
				return this._ItemId;
			}
			set
			{
				if ((this._ItemId != value))
				{
					// Same rule as the template keys: change the item through Item once that
					// reference is loaded or assigned.
					if (this._Item.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ItemId = value;
					this.SendPropertyChanged("ItemId");
				}
			}
		}
		
		[Column(Storage="_LocationId", DbType="Int")]
		public System.Nullable<int> LocationId
		{
			get
			{
				return this._LocationId;
			}
			set
			{
				if ((this._LocationId != value))
				{
					if (this._Location.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._LocationId = value;
					this.SendPropertyChanged("LocationId");
				}
			}
		}
		
		[Column(Storage="_UnitAmountInclusive", DbType="Decimal(19,6)")]
		public System.Nullable<decimal> UnitAmountInclusive
		{
			get
			{
				return this._UnitAmountInclusive;
			}
			set
			{
				if ((this._UnitAmountInclusive != value))
				{
					// Null is accepted and skips the test; only a present value is checked,
					// through value.Value.
					if (value != null)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.XL_OVERFLOW_11, ex);
						}
					}
					this.SendPropertyChanging();
					this._UnitAmountInclusive = value;
					this.SendPropertyChanged("UnitAmountInclusive");
				}
			}
		}
		
		[Column(Storage="_UnitAmountInclusiveForeign", DbType="Decimal(19,6)")]
		public System.Nullable<decimal> UnitAmountInclusiveForeign
		{
			get
			{
				return this._UnitAmountInclusiveForeign;
			}
			set
			{
				if ((this._UnitAmountInclusiveForeign != value))
				{
					// Same null handling and Decimal(19,6) test as UnitAmountInclusive.
					if (value != null)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.XL_OVERFLOW_11, ex);
						}
					}
					this.SendPropertyChanging();
					this._UnitAmountInclusiveForeign = value;
					this.SendPropertyChanged("UnitAmountInclusiveForeign");
				}
			}
		}
		
		[Association(Name="FK_SaleOrderLine_Location", Storage="_Location", ThisKey="LocationId", OtherKey="RecordID", IsForeignKey=true)]
		public PLocation Location
		{
			get
			{
				return this._Location.Entity;
			}
			set
			{
				PLocation previousValue = this._Location.Entity;
				// Same pattern as the template associations, but the location's back collection is
				// SaleOrderLine.
				if (((previousValue != value) 
							|| (this._Location.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Location.Entity = null;
						previousValue.SaleOrderLine.Remove(this);
					}
					this._Location.Entity = value;
					if ((value != null))
					{
						value.SaleOrderLine.Add(this);
						// LocationId is written to its field directly, so only the Location change
						// is announced.
						this._LocationId = value.RecordID;
					}
					else
					{
						this._LocationId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Location");
				}
			}
		}
		
		[Association(Name="FK_SaleOrderLine_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PItem Item
		{
			get
			{
				return this._Item.Entity;
			}
			set
			{
				PItem previousValue = this._Item.Entity;
				if (((previousValue != value) 
							|| (this._Item.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Item.Entity = null;
						// The item's back collection is SaleOrderItemLine, so items track item
						// lines through this association.
						previousValue.SaleOrderItemLine.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null))
					{
						value.SaleOrderItemLine.Add(this);
						// ItemId is copied from the item's RecordID without raising an ItemId
						// change event.
						this._ItemId = value.RecordID;
					}
					else
					{
						this._ItemId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Item");
				}
			}
		}
	}
}
