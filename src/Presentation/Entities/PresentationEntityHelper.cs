/*
 * Maps LINQ to SQL entities for the TaxTransactionComponent and CompanyDefaultAccount tables.
 * PClaimableComponent is one subtype kept in the same table and chosen by the Type discriminator.
 * Each entity raises PropertyChanging before and PropertyChanged after a real change, which lets a
 * DataContext track edits. Decimal setters check that a value fits Decimal(19,6), and LastModified
 * checks the SQL datetime range before anything is stored. Each foreign key is both a raw id
 * column and an EntityRef-backed association; once the association is loaded or assigned, the id
 * changes only through the association, which keeps the two in step and updates the parent's child
 * collection.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data.Common;
    using System.Collections.Generic;
    using System.Data.SqlTypes;
    using VALNEVIK.Huxley.API;
	
	[Serializable]
	[Table(Name="TaxTransactionComponent")]
	[global::System.Data.Linq.Mapping.InheritanceMapping(Code="6", Type=typeof(PNonPostableComponent))]
	[global::System.Data.Linq.Mapping.InheritanceMapping(Code="1", Type=typeof(PTaxTransactionComponent), IsDefault=true)]
	[global::System.Data.Linq.Mapping.InheritanceMapping(Code="2", Type=typeof(PClaimableComponent))]
	[global::System.Data.Linq.Mapping.InheritanceMapping(Code="3", Type=typeof(PWithheldComponent))]
	[global::System.Data.Linq.Mapping.InheritanceMapping(Code="4", Type=typeof(PExpensedComponent))]
	[global::System.Data.Linq.Mapping.InheritanceMapping(Code="5", Type=typeof(PPostEventComponent))]
	
	public partial class PTaxTransactionComponent : INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region Privates

		/// <summary>
		/// Protected so the derived component classes can reach the identity directly.
		/// </summary>
		protected int          _RecordID;
		private Binary         _ChangeCtr;
		private int            _Type;
		private int            _TaxTransactionId;
		private int            _TaxCodeId;
		private decimal        _Amount;
		private decimal        _AmountForeign;
		private int?           _ForeignCurrencyId;
		private double         _Rate;
		private decimal        _Threshold;
		private decimal        _ThresholdForeign;
		private decimal        _CalculatedTaxAmount;
		private decimal        _TaxBasisAmount;
		private decimal        _TaxBasisAmountForeign;
		private decimal        _CalculatedTaxAmountForeign;

		private EntityRef<PTaxCode>	_TaxCode = new EntityRef<PTaxCode>() ; 

		private EntityRef<PTaxTransaction>	_TaxTransaction = new EntityRef<PTaxTransaction>() ; 

		private EntityRef<PCurrency>	_Currency = new EntityRef<PCurrency>() ; 
				
		#endregion

		#region INotifyPropChanging Members

		/// <summary>
		/// Subscribers are not serialized, so a deserialized instance starts with no handlers and
		/// raises no events until listeners attach again.
		/// </summary>
		[NonSerialized]
		private PropertyChangingEventHandler _StaticPropertyChanging;

		/// <summary>
		/// Explicit accessors keep the handlers in the non-serialized field above; Delegate.Combine
		/// and Delegate.Remove return new delegates, so each add or remove replaces the field's
		/// value.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging
		{
			add { _StaticPropertyChanging = (PropertyChangingEventHandler)Delegate.Combine(_StaticPropertyChanging, value); }
			remove { _StaticPropertyChanging = (PropertyChangingEventHandler)Delegate.Remove(_StaticPropertyChanging, value); }
		}

		/// <summary>
		/// One shared args object with no property name is used for every changing notice, so a
		/// listener learns that the entity is about to change but not which member.
		/// </summary>
		private static PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Called by each setter before the field is written, so a change tracker can take the old
		/// state first; it does nothing when there are no subscribers.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((_StaticPropertyChanging != null))
			{
				_StaticPropertyChanging(this, _emptyChangingEventArgs);
			}
		}
		
		#endregion

		#region INotifyPropChanged Members

		[NonSerialized]
		private PropertyChangedEventHandler _StaticPropertyChanged;
		
		public event PropertyChangedEventHandler PropertyChanged
		{
			add { _StaticPropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(_StaticPropertyChanged, value); }
			remove { _StaticPropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(_StaticPropertyChanged, value); }
		}

		/// <summary>
		/// Raised after the field holds the new value, naming the property, with a new args object
		/// each time.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((_StaticPropertyChanged != null))
			{
				_StaticPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		#endregion
		
		#region Constructor

		/// <summary>
		/// EntityRef is a struct whose default is empty, so these assignments leave each reference
		/// unloaded, as the field initializers already do; HasLoadedOrAssignedValue stays false, so
		/// the id setters remain usable until an association is set.
		/// </summary>
		public PTaxTransactionComponent()
		{			
			_TaxCode = default(EntityRef<PTaxCode>);
			_TaxTransaction = default(EntityRef<PTaxTransaction>);
			_Currency = default(EntityRef<PCurrency>);
		}

		#endregion
		
		#region Properties

		/// <summary>
		/// Identity key: the database generates it and AutoSync.OnInsert copies it back after an
		/// insert, so an entity that has never been submitted reads 0 unless it is set by hand.
		/// </summary>
		[Column( AutoSync=AutoSync.OnInsert,Storage="_RecordID", DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				if((_RecordID != value))
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
				}
			}
		}
				
		/// <summary>
		/// Rowversion used as the concurrency token; since every other column is marked
		/// UpdateCheck.Never, conflicts on update or delete are detected by this value alone.
		/// AutoSync.Always reloads it after each insert and update. Binary's != compares contents,
		/// not references.
		/// </summary>
		[Column(AutoSync=AutoSync.Always, Storage="_ChangeCtr", DbType="rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true,  UpdateCheck = UpdateCheck.Never, IsVersion=true)]
		public Binary ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				if((_ChangeCtr != value))
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
				}
			}
		}
				
		/// <summary>
		/// Discriminator for the InheritanceMapping list on the class: a row holding 2 loads as
		/// PClaimableComponent, while 1 or any code not listed loads as the base type. Writing this
		/// property does not change the CLR type of an existing instance.
		/// </summary>
		[Column( Storage="_Type", DbType="Int NOT NULL", UpdateCheck = UpdateCheck.Never, IsDiscriminator=true)]
		public int Type
		{
			get { return _Type; }
			set
			{
				if((_Type != value))
				{
					SendPropertyChanging();
					_Type = value;
					SendPropertyChanged("Type");
				}
			}
		}
				
		/// <summary>
		/// Raw key of the owning tax transaction. Once TaxTransaction has been loaded or assigned,
		/// changing the id here throws; assign TaxTransaction instead, which writes the backing
		/// field directly and skips this check.
		/// </summary>
		[Column( Storage="_TaxTransactionId", DbType="Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public int TaxTransactionId
		{
			get { return _TaxTransactionId; }
			set
			{
				if((_TaxTransactionId != value))
				{
					if(_TaxTransaction.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TaxTransactionId = value;
					this.SendPropertyChanged("TaxTransactionId");
				}
			}
		}
				
		[Column( Storage="_TaxCodeId", DbType="Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public int TaxCodeId
		{
			get { return _TaxCodeId; }
			set
			{
				if((_TaxCodeId != value))
				{
					if(_TaxCode.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TaxCodeId = value;
					this.SendPropertyChanged("TaxCodeId");
				}
			}
		}
				
		/// <summary>
		/// The money columns share this pattern: the value must fit Decimal(19,6), which leaves 13
		/// digits before the point, so 12345678901234m, with 14, is rejected. A rejected value
		/// leaves the field unchanged and raises no events.
		/// </summary>
		[Column( Storage="_Amount", DbType="Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public decimal Amount
		{
			get { return _Amount; }
			set
			{
				if((_Amount != value))
				{
					try
					{
						// Used only as a range test: the converted result is discarded, and the
						// field stores value as passed.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						// Any failure of the conversion is reported under one error code, with the
						// original exception kept as the inner exception.
						throw new HuxleyDataException(ExceptionCodes.Common_NumericValueOutofRange, ex);
					}
					
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
				
		[Column( Storage="_AmountForeign", DbType="Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public decimal AmountForeign
		{
			get { return _AmountForeign; }
			set
			{
				if((_AmountForeign != value))
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.Common_NumericValueOutofRange, ex);
					}
					
					this.SendPropertyChanging();
					this._AmountForeign = value;
					this.SendPropertyChanged("AmountForeign");
				}
			}
		}
				
		/// <summary>
		/// Nullable key, so having no currency is a valid state; the guard below blocks changes
		/// once Currency has been loaded or assigned.
		/// </summary>
		[Column( Storage="_ForeignCurrencyId", DbType="Int", UpdateCheck = UpdateCheck.Never)]
		public int? ForeignCurrencyId
		{
			get { return _ForeignCurrencyId; }
			set
			{
				if((_ForeignCurrencyId != value))
				{
					if(_Currency.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
				}
			}
		}
				
		/// <summary>
		/// Unlike the decimal columns, the rate is stored with no range check.
		/// </summary>
		[Column( Storage="_Rate", DbType="Float NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public double Rate
		{
			get { return _Rate; }
			set
			{
				if((_Rate != value))
				{
					this.SendPropertyChanging();
					this._Rate = value;
					this.SendPropertyChanged("Rate");
				}
			}
		}
				
		[Column( Storage="_Threshold", DbType="Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public decimal Threshold
		{
			get { return _Threshold; }
			set
			{
				if((_Threshold != value))
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.Common_NumericValueOutofRange, ex);
					}
					
					this.SendPropertyChanging();
					this._Threshold = value;
					this.SendPropertyChanged("Threshold");
				}
			}
		}
				
		[Column( Storage="_ThresholdForeign", DbType="Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public decimal ThresholdForeign
		{
			get { return _ThresholdForeign; }
			set
			{
				if((_ThresholdForeign != value))
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.Common_NumericValueOutofRange, ex);
					}
					
					this.SendPropertyChanging();
					this._ThresholdForeign = value;
					this.SendPropertyChanged("ThresholdForeign");
				}
			}
		}
				
		[Column( Storage="_CalculatedTaxAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public decimal CalculatedTaxAmount
		{
			get { return _CalculatedTaxAmount; }
			set
			{
				if((_CalculatedTaxAmount != value))
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.Common_NumericValueOutofRange, ex);
					}
					
					this.SendPropertyChanging();
					this._CalculatedTaxAmount = value;
					this.SendPropertyChanged("CalculatedTaxAmount");
				}
			}
		}
				
		[Column( Storage="_TaxBasisAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public decimal TaxBasisAmount
		{
			get { return _TaxBasisAmount; }
			set
			{
				if((_TaxBasisAmount != value))
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.Common_NumericValueOutofRange, ex);
					}
					
					this.SendPropertyChanging();
					this._TaxBasisAmount = value;
					this.SendPropertyChanged("TaxBasisAmount");
				}
			}
		}
				
		[Column( Storage="_TaxBasisAmountForeign", DbType="Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public decimal TaxBasisAmountForeign
		{
			get { return _TaxBasisAmountForeign; }
			set
			{
				if((_TaxBasisAmountForeign != value))
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.Common_NumericValueOutofRange, ex);
					}
					
					this.SendPropertyChanging();
					this._TaxBasisAmountForeign = value;
					this.SendPropertyChanged("TaxBasisAmountForeign");
				}
			}
		}
				
		[Column( Storage="_CalculatedTaxAmountForeign", DbType="Decimal(19,6) NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public decimal CalculatedTaxAmountForeign
		{
			get { return _CalculatedTaxAmountForeign; }
			set
			{
				if((_CalculatedTaxAmountForeign != value))
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.Common_NumericValueOutofRange, ex);
					}
					
					this.SendPropertyChanging();
					this._CalculatedTaxAmountForeign = value;
					this.SendPropertyChanged("CalculatedTaxAmountForeign");
				}
			}
		}

		/// <summary>
		/// Represents the child end of the FK_TaxTransactionComponent_TaxCode relationship
		/// </summary>
		[Association(Name="FK_TaxTransactionComponent_TaxCode", Storage="_TaxCode", ThisKey="TaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public PTaxCode TaxCode
		{
			get { return this._TaxCode.Entity; }
			set
			{
				// The previous parent is read before anything changes, so it can be detached
				// afterward.
				PTaxCode previousValue = this._TaxCode.Entity;
				// The block also runs when the new value equals the old one but nothing was loaded
				// yet; assigning null to an unloaded reference therefore still marks it assigned
				// and sets TaxCodeId to 0.
				if (((previousValue != value) 
							|| (this._TaxCode.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the removal from the old parent's
						// collection. A call back into this setter from that collection then finds
						// null already stored in an assigned reference, so it does nothing.
						this._TaxCode.Entity = null;
						previousValue.TaxTransactionComponent.Remove(this);
					}
					this._TaxCode.Entity = value;
					if ((value != null))
					{
						// The child joins the new parent's collection after the reference is
						// stored, so a call back from Add that assigns the same parent finds
						// previousValue equal to value and returns.
						value.TaxTransactionComponent.Add(this);
						// The backing field is written directly, bypassing the TaxCodeId setter
						// and its already-has-value check; a parent not yet inserted still has
						// RecordID 0 here.
						this._TaxCodeId = value.RecordID;
					}
					else
					{
						// With no parent, the key becomes 0, so the non-nullable column stays
						// filled.
						this._TaxCodeId = default(int);
					}
					this.SendPropertyChanged("TaxCode");
				}
			}
		}
		

		/// <summary>
		/// Represents the child end of the FK_TaxTransactionComponent_TaxTransaction relationship
		/// </summary>
		[Association(Name="FK_TaxTransactionComponent_TaxTransaction", Storage="_TaxTransaction", ThisKey="TaxTransactionId", OtherKey="RecordID", IsForeignKey=true)]
		public PTaxTransaction TaxTransaction
		{
			get { return this._TaxTransaction.Entity; }
			set
			{
				// Same detach, attach and key-sync order as TaxCode, applied to the
				// TaxTransactionComponent collection of PTaxTransaction.
				PTaxTransaction previousValue = this._TaxTransaction.Entity;
				if (((previousValue != value) 
							|| (this._TaxTransaction.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TaxTransaction.Entity = null;
						previousValue.TaxTransactionComponent.Remove(this);
					}
					this._TaxTransaction.Entity = value;
					if ((value != null))
					{
						value.TaxTransactionComponent.Add(this);
						this._TaxTransactionId = value.RecordID;
					}
					else
					{
						this._TaxTransactionId = default(int);
					}
					this.SendPropertyChanged("TaxTransaction");
				}
			}
		}
		

		/// <summary>
		/// Represents the child end of the FK_TaxTransactionComponent_ForeignCurrency relationship
		/// </summary>
		[Association(Name="FK_TaxTransactionComponent_ForeignCurrency", Storage="_Currency", ThisKey="ForeignCurrencyId", OtherKey="RecordID", IsForeignKey=true)]
		public PCurrency Currency
		{
			get { return this._Currency.Entity; }
			set
			{
				// This setter swaps the reference, keeps ForeignCurrencyId in step and raises
				// events. Unlike the other association setters, it does not touch any
				// collection on PCurrency.
				if ((this._Currency.Entity != value))
				{
					// Reached only when the reference actually changes. Assigning null to an
					// unloaded reference skips this block, so HasLoadedOrAssignedValue stays false
					// and ForeignCurrencyId remains editable.
					this.SendPropertyChanging();
					this._Currency.Entity = value;
					if ((value != null))
					{
						this._ForeignCurrencyId = value.RecordID;
					}
					else
					{
						// Clearing the currency stores null in the nullable key, not 0.
						this._ForeignCurrencyId = default(int?);
					}
					this.SendPropertyChanged("Currency");
				}
			}
		}

		#endregion
	}
	
	[Serializable]

	public partial class PClaimableComponent : PTaxTransactionComponent
	{
		#region Privates
		/// <summary>
		/// This subtype adds the account key column and its reference on top of the inherited
		/// columns.
		/// </summary>
		private int      _AccountId;
		private EntityRef<PAccount>	_Account = new EntityRef<PAccount>() ; 

		#endregion
		
		#region Constructor
		
		/// <summary>
		/// base() runs first and resets the inherited references, then this resets the account
		/// reference, so a new claimable component starts with all four references unloaded.
		/// </summary>
		public PClaimableComponent() : 
				base()
		{
			this._Account = default(EntityRef<PAccount>);
		}
		#endregion

		#region Properties
		
		/// <summary>
		/// The column allows NULL in the database, but the property is a plain int; clearing
		/// Account stores 0 rather than null.
		/// </summary>
		[Column( Storage="_AccountId", DbType="Int")]
		public int AccountId
		{
			get { return _AccountId; }
			set
			{
				if((_AccountId != value))
				{
					if(this._Account.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AccountId = value;
					this.SendPropertyChanged("AccountId");
				}
			}
		}

		/// <summary>
		/// Represents the child end of the FK_TaxTransactionComponent_Account relationship
		/// </summary>
		[Association(Name="FK_TaxTransactionComponent_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
		{
			get { return this._Account.Entity; }
			set
			{
				// Follows the same order as TaxCode, keeping
				// PAccount.ClaimableTaxTransactionComponent in step with this reference and with
				// AccountId.
				PAccount previousValue = this._Account.Entity;
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						previousValue.ClaimableTaxTransactionComponent.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.ClaimableTaxTransactionComponent.Add(this);
						this._AccountId = value.RecordID;
					}
					else
					{
						this._AccountId = default(int);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}

		#endregion
	}

	[Serializable]
	[Table(Name="CompanyDefaultAccount")]
	
	public partial class PCompanyDefaultAccount : INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region Privates

		private int          _RecordID;
		private Binary       _ChangeCtr;
		private int          _AccountIndex;
		/// <summary>
		/// Nullable key: a default-account row may have no account, and clearing Account stores
		/// null here.
		/// </summary>
		private int?          _AccountRecordId; 
		private bool         _IsNeeded;
		private Guid?        _UID;
		private DateTime     _LastModified;

		private EntityRef<PAccount>	_Account = new EntityRef<PAccount>() ; 
				
		#endregion

		#region INotifyPropChanging Members

		[NonSerialized]
		private PropertyChangingEventHandler _StaticPropertyChanging;

		public event PropertyChangingEventHandler PropertyChanging
		{
			add { _StaticPropertyChanging = (PropertyChangingEventHandler)Delegate.Combine(_StaticPropertyChanging, value); }
			remove { _StaticPropertyChanging = (PropertyChangingEventHandler)Delegate.Remove(_StaticPropertyChanging, value); }
		}

		/// <summary>
		/// Same notification scheme as the component class; each class keeps its own handlers and
		/// its own shared args.
		/// </summary>
		private static PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		protected virtual void SendPropertyChanging()
		{
			if ((_StaticPropertyChanging != null))
			{
				_StaticPropertyChanging(this, _emptyChangingEventArgs);
			}
		}
		
		#endregion

		#region INotifyPropChanged Members

		[NonSerialized]
		private PropertyChangedEventHandler _StaticPropertyChanged;
		
		public event PropertyChangedEventHandler PropertyChanged
		{
			add { _StaticPropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(_StaticPropertyChanged, value); }
			remove { _StaticPropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(_StaticPropertyChanged, value); }
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((_StaticPropertyChanged != null))
			{
				_StaticPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		#endregion
		
		#region Constructor

		/// <summary>
		/// Leaves the account reference unloaded, so AccountRecordId can still be set directly.
		/// </summary>
		public PCompanyDefaultAccount()
		{			
			_Account = default(EntityRef<PAccount>);
		}

		#endregion
		
		#region Properties

		[Column( AutoSync=AutoSync.OnInsert,Storage="_RecordID", DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				if((_RecordID != value))
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
				}
			}
		}
				
		[Column(AutoSync=AutoSync.Always, Storage="_ChangeCtr", DbType="rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true,  UpdateCheck = UpdateCheck.Never, IsVersion=true)]
		public Binary ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				if((_ChangeCtr != value))
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
				}
			}
		}
				
		[Column( Storage="_AccountIndex", DbType="Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public int AccountIndex
		{
			get { return _AccountIndex; }
			set
			{
				if((_AccountIndex != value))
				{
					this.SendPropertyChanging();
					this._AccountIndex = value;
					this.SendPropertyChanged("AccountIndex");
				}
			}
		}
				
		[Column( Storage="_AccountRecordId", DbType="Int", UpdateCheck = UpdateCheck.Never)]
		public int? AccountRecordId
		{
			get { return _AccountRecordId; }
			set
			{
				if((_AccountRecordId != value))
				{
					// Throws once Account has been loaded or assigned; change Account instead,
					// which updates this key as well.
					if(_Account.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AccountRecordId = value;
					this.SendPropertyChanged("AccountRecordId");
				}
			}
		}
				
		[Column( Storage="_IsNeeded", DbType="Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public bool IsNeeded
		{
			get { return _IsNeeded; }
			set
			{
				if((_IsNeeded != value))
				{
					this.SendPropertyChanging();
					this._IsNeeded = value;
					this.SendPropertyChanged("IsNeeded");
				}
			}
		}
				
		[Column( Storage="_UID", DbType="UniqueIdentifier", UpdateCheck = UpdateCheck.Never)]
		public Guid? UID
		{
			get { return _UID; }
			set
			{
				if((_UID != value))
				{
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}
				
		[Column( Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public DateTime LastModified
		{
			get { return _LastModified; }
			set
			{
				if((_LastModified != value))
				{
					// Rejects values that SQL Server datetime cannot hold, before any event is
					// raised. default(DateTime) is below SqlDateTime.MinValue, so assigning it to
					// an instance that already holds a valid time fails with
					// Common_NumericValueOutofRange and the message Invalid Date.
					if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(ExceptionCodes.Common_NumericValueOutofRange, "Invalid Date", value);
					}
					
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}

		/// <summary>
		/// Represents the child end of the FK_CompanyDefaultAccount_Account relationship
		/// </summary>
		[Association(Name="FK_CompanyDefaultAccount_Account", Storage="_Account", ThisKey="AccountRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
		{
			get { return this._Account.Entity; }
			set
			{
				// Keeps PAccount.CompanyDefaultAccount and AccountRecordId in step, in the same
				// order as the component associations, so a re-entrant call from the collection
				// does nothing.
				PAccount previousValue = this._Account.Entity;
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						previousValue.CompanyDefaultAccount.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.CompanyDefaultAccount.Add(this);
						this._AccountRecordId = value.RecordID;
					}
					else
					{
						this._AccountRecordId = default(int?);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}

		#endregion
	}
}
