/*
 * Maps each row of the TaxTransaction table to an object that LINQ to SQL can track: it has scalar
 * column properties, one foreign-key reference to a tax code, and six child collections whose rows
 * point back through a TaxTransactionId column. Every property setter does nothing when the new
 * value equals the stored one. Otherwise it calls the optional partial hook, raises
 * PropertyChanging, stores the value, raises PropertyChanged, and calls the after-hook. The
 * TaxCode setter keeps the TaxCodeId key and the tax code's own TaxTransaction collection in step
 * with the reference. Once that reference has been loaded or assigned, the key may only change
 * through TaxCode. The attach and detach callbacks set or clear each child's TaxTransaction, so
 * adding or removing a child here also updates the child.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="TaxTransaction")]
	[Serializable()]
	public partial class PFTaxTransaction : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name, passed by SendPropertyChanging for
		/// every property, so a PropertyChanging listener learns only that this object is about to
		/// change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity primary key generated by the database; AutoSync.OnInsert copies the generated
		/// value back into this field after an insert, so it stays 0 on a new, unsaved entity.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// Row-version column marked IsVersion. All other columns use UpdateCheck.Never, so this
		/// column is what LINQ to SQL compares to detect conflicting updates; AutoSync.Always
		/// refreshes it after each insert and update.
		/// </summary>
		private Binary _ChangeCtr;
		
		private System.DateTime _Date;
		
		private bool _IsCollected;
		
		private int _TaxCodeId;
		
		/// <summary>
		/// Starts with no loaded or assigned entity, so HasLoadedOrAssignedValue is false until the
		/// reference is fetched or the TaxCode setter runs.
		/// </summary>
		private EntityRef<PFTaxCode> _TaxCode;

        private EntitySet<VALNEVIK.Huxley.Presentation.Flat.Entities.PFBusinessEventLine> _BusinessEventLine;

        private EntitySet<VALNEVIK.Huxley.Presentation.Flat.Entities.PFPurchaseOrderLine> _PurchaseOrderLine;

        private EntitySet<VALNEVIK.Huxley.Presentation.Flat.Entities.PFPurchaseQuoteLine> _PurchaseQuoteLine;

        private EntitySet<VALNEVIK.Huxley.Presentation.Flat.Entities.PFSaleOrderLine> _SaleOrderLine;

        private EntitySet<VALNEVIK.Huxley.Presentation.Flat.Entities.PFSaleQuoteLine> _SaleQuoteLine;

        private EntitySet<VALNEVIK.Huxley.Presentation.Flat.Entities.PFTaxTransactionComponent> _TaxTransactionComponent;
		
		public PFTaxTransaction()
		{
			this._TaxCode = default(EntityRef<PFTaxCode>);
			// Each child set gets this object's attach and detach methods as callbacks, so adding
			// a line to a set points the line at this transaction and removing it clears the
			// line's reference.
			this._BusinessEventLine = new EntitySet<VALNEVIK.Huxley.Presentation.Flat.Entities.PFBusinessEventLine>(new Action<VALNEVIK.Huxley.Presentation.Flat.Entities.PFBusinessEventLine>(this.attach_BusinessEventLine), new Action<VALNEVIK.Huxley.Presentation.Flat.Entities.PFBusinessEventLine>(this.detach_BusinessEventLine));
			this._PurchaseOrderLine = new EntitySet<VALNEVIK.Huxley.Presentation.Flat.Entities.PFPurchaseOrderLine>(new Action<VALNEVIK.Huxley.Presentation.Flat.Entities.PFPurchaseOrderLine>(this.attach_PurchaseOrderLine), new Action<VALNEVIK.Huxley.Presentation.Flat.Entities.PFPurchaseOrderLine>(this.detach_PurchaseOrderLine));
			this._PurchaseQuoteLine = new EntitySet<VALNEVIK.Huxley.Presentation.Flat.Entities.PFPurchaseQuoteLine>(new Action<VALNEVIK.Huxley.Presentation.Flat.Entities.PFPurchaseQuoteLine>(this.attach_PurchaseQuoteLine), new Action<VALNEVIK.Huxley.Presentation.Flat.Entities.PFPurchaseQuoteLine>(this.detach_PurchaseQuoteLine));
			this._SaleOrderLine = new EntitySet<VALNEVIK.Huxley.Presentation.Flat.Entities.PFSaleOrderLine>(new Action<VALNEVIK.Huxley.Presentation.Flat.Entities.PFSaleOrderLine>(this.attach_SaleOrderLine), new Action<VALNEVIK.Huxley.Presentation.Flat.Entities.PFSaleOrderLine>(this.detach_SaleOrderLine));
			this._SaleQuoteLine = new EntitySet<VALNEVIK.Huxley.Presentation.Flat.Entities.PFSaleQuoteLine>(new Action<VALNEVIK.Huxley.Presentation.Flat.Entities.PFSaleQuoteLine>(this.attach_SaleQuoteLine), new Action<VALNEVIK.Huxley.Presentation.Flat.Entities.PFSaleQuoteLine>(this.detach_SaleQuoteLine));
			this._TaxTransactionComponent = new EntitySet<VALNEVIK.Huxley.Presentation.Flat.Entities.PFTaxTransactionComponent>(new Action<VALNEVIK.Huxley.Presentation.Flat.Entities.PFTaxTransactionComponent>(this.attach_TaxTransactionComponent), new Action<VALNEVIK.Huxley.Presentation.Flat.Entities.PFTaxTransactionComponent>(this.detach_TaxTransactionComponent));
			// Runs after all six sets exist, so an OnCreated implementation can safely use them.
			OnCreated();
		}

        #region Partial methods to be defined by consuming solution - purely optional

        /// <summary>
        /// Partial methods without an implementing declaration are removed by the compiler together
        /// with every call to them, so unused hooks cost nothing.
        /// </summary>
        partial void OnLoaded();
        partial void OnValidate(ChangeAction action);
        partial void OnCreated();
        partial void OnRecordIDChanging(int value);
        partial void OnRecordIDChanged();
        partial void OnChangeCtrChanging(Binary value);
        partial void OnChangeCtrChanged();
        partial void OnDateChanging(System.DateTime value);
        partial void OnDateChanged();
        partial void OnIsCollectedChanging(bool value);
        partial void OnIsCollectedChanged();
        partial void OnTaxCodeIdChanging(int value);
        partial void OnTaxCodeIdChanged();

        #endregion

		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
					// The changing hook runs while the old value is still stored and before any
					// event, so an exception thrown there leaves the entity untouched.
					this.OnRecordIDChanging(value);
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					this.OnRecordIDChanged();
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime Date
		{
			get
			{
				return this._Date;
			}
			set
			{
				if ((this._Date != value))
				{
                    // The range check comes before the hooks and events, so an out-of-range value
                    // throws without changing state. The allowed range is that of the SQL datetime
                    // type, narrower than DateTime's; for example, assigning default(DateTime) to
                    // an entity whose Date is already set throws.
                    if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue ||
                        value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.E10012_DATA_INVALID_DATE,
                            "Invalid Date", value);
					this.OnDateChanging(value);
					this.SendPropertyChanging();
					this._Date = value;
					this.SendPropertyChanged("Date");
					this.OnDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCollected", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsCollected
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
					// Once the TaxCode reference has been loaded or assigned, changing the raw key
					// directly throws, because the key and the referenced entity would otherwise
					// disagree; change the code through TaxCode instead.
					if (this._TaxCode.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnTaxCodeIdChanging(value);
					this.SendPropertyChanging();
					this._TaxCodeId = value;
					this.SendPropertyChanged("TaxCodeId");
					this.OnTaxCodeIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxTransaction_TaxCode", Storage="_TaxCode", ThisKey="TaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public VALNEVIK.Huxley.Presentation.Flat.Entities.PFTaxCode TaxCode
		{
			get
			{
				return this._TaxCode.Entity;
			}
			set
			{
				VALNEVIK.Huxley.Presentation.Flat.Entities.PFTaxCode previousValue = this._TaxCode.Entity;
				// The second condition lets the first assignment through even when it equals the
				// current value (for example null on a reference never loaded), so the assignment
				// is recorded and the key is set.
				if (((previousValue != value) 
							|| (this._TaxCode.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removing this entity from the old code's
						// collection, so it no longer points at the old code while that collection
						// changes.
						this._TaxCode.Entity = null;
						previousValue.TaxTransaction.Remove(this);
					}
					this._TaxCode.Entity = value;
					if ((value != null))
					{
						value.TaxTransaction.Add(this);
						// The foreign key follows the new code's RecordID; assigning null resets
						// the key to 0.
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
		/// Children are matched by their TaxTransactionId against this RecordID; with DeleteRule NO
		/// ACTION, removing a transaction does not cascade to these lines. The setter uses Assign
		/// to copy the given items into the existing set rather than replacing it, so the set stays
		/// the one wired to the attach and detach callbacks.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_TaxTransaction", Storage="_BusinessEventLine", ThisKey="RecordID", OtherKey="TaxTransactionId", DeleteRule="NO ACTION")]
		public EntitySet<VALNEVIK.Huxley.Presentation.Flat.Entities.PFBusinessEventLine> BusinessEventLine
		{
			get
			{
				return this._BusinessEventLine;
			}
			set
			{
				this._BusinessEventLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Same shape as BusinessEventLine: purchase order lines matched on TaxTransactionId,
		/// replaced through Assign.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLine_TaxTransaction", Storage="_PurchaseOrderLine", ThisKey="RecordID", OtherKey="TaxTransactionId", DeleteRule="NO ACTION")]
		public EntitySet<VALNEVIK.Huxley.Presentation.Flat.Entities.PFPurchaseOrderLine> PurchaseOrderLine
		{
			get
			{
				return this._PurchaseOrderLine;
			}
			set
			{
				this._PurchaseOrderLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseQuoteLine_TaxTransaction", Storage="_PurchaseQuoteLine", ThisKey="RecordID", OtherKey="TaxTransactionId", DeleteRule="NO ACTION")]
		public EntitySet<VALNEVIK.Huxley.Presentation.Flat.Entities.PFPurchaseQuoteLine> PurchaseQuoteLine
		{
			get
			{
				return this._PurchaseQuoteLine;
			}
			set
			{
				this._PurchaseQuoteLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLine_TaxTransaction", Storage="_SaleOrderLine", ThisKey="RecordID", OtherKey="TaxTransactionId", DeleteRule="NO ACTION")]
		public EntitySet<VALNEVIK.Huxley.Presentation.Flat.Entities.PFSaleOrderLine> SaleOrderLine
		{
			get
			{
				return this._SaleOrderLine;
			}
			set
			{
				this._SaleOrderLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteLine_TaxTransaction", Storage="_SaleQuoteLine", ThisKey="RecordID", OtherKey="TaxTransactionId", DeleteRule="NO ACTION")]
		public EntitySet<VALNEVIK.Huxley.Presentation.Flat.Entities.PFSaleQuoteLine> SaleQuoteLine
		{
			get
			{
				return this._SaleQuoteLine;
			}
			set
			{
				this._SaleQuoteLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Components of this transaction, joined on TaxTransactionId and managed through the same
		/// Assign and callback pattern as the line sets.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TaxTransactionComponent_TaxTransaction", Storage="_TaxTransactionComponent", ThisKey="RecordID", OtherKey="TaxTransactionId", DeleteRule="NO ACTION")]
		public EntitySet<VALNEVIK.Huxley.Presentation.Flat.Entities.PFTaxTransactionComponent> TaxTransactionComponent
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
		/// The backing delegate fields are excluded from serialization, so subscribers are not
		/// serialized with the entity, and a deserialized copy starts with no handlers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a derived class can add behaviour; it always passes the shared empty-name
		/// arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this builds fresh arguments each time carrying the property
		/// name, so listeners know exactly which property changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        /// <summary>
        /// SendPropertyChanging is raised first so change tracking records this object as modified
        /// before the child's reference, and with it the child's key, is changed.
        /// </summary>
        private void attach_BusinessEventLine(VALNEVIK.Huxley.Presentation.Flat.Entities.PFBusinessEventLine entity)
		{
			this.SendPropertyChanging();
			entity.TaxTransaction = this;
		}
		
        /// <summary>
        /// Detaching clears the child's TaxTransaction reference; what that does to the child's key
        /// depends on the child's setter.
        /// </summary>
        private void detach_BusinessEventLine(VALNEVIK.Huxley.Presentation.Flat.Entities.PFBusinessEventLine entity)
		{
			this.SendPropertyChanging();
			entity.TaxTransaction = null;
		}
		
        private void attach_PurchaseOrderLine(VALNEVIK.Huxley.Presentation.Flat.Entities.PFPurchaseOrderLine entity)
		{
			this.SendPropertyChanging();
			entity.TaxTransaction = this;
		}
		
        private void detach_PurchaseOrderLine(VALNEVIK.Huxley.Presentation.Flat.Entities.PFPurchaseOrderLine entity)
		{
			this.SendPropertyChanging();
			entity.TaxTransaction = null;
		}
		
        private void attach_PurchaseQuoteLine(VALNEVIK.Huxley.Presentation.Flat.Entities.PFPurchaseQuoteLine entity)
		{
			this.SendPropertyChanging();
			entity.TaxTransaction = this;
		}
		
        private void detach_PurchaseQuoteLine(VALNEVIK.Huxley.Presentation.Flat.Entities.PFPurchaseQuoteLine entity)
		{
			this.SendPropertyChanging();
			entity.TaxTransaction = null;
		}
		
        private void attach_SaleOrderLine(VALNEVIK.Huxley.Presentation.Flat.Entities.PFSaleOrderLine entity)
		{
			this.SendPropertyChanging();
			entity.TaxTransaction = this;
		}
		
        private void detach_SaleOrderLine(VALNEVIK.Huxley.Presentation.Flat.Entities.PFSaleOrderLine entity)
		{
			this.SendPropertyChanging();
			entity.TaxTransaction = null;
		}
		
        private void attach_SaleQuoteLine(VALNEVIK.Huxley.Presentation.Flat.Entities.PFSaleQuoteLine entity)
		{
			this.SendPropertyChanging();
			entity.TaxTransaction = this;
		}
		
        private void detach_SaleQuoteLine(VALNEVIK.Huxley.Presentation.Flat.Entities.PFSaleQuoteLine entity)
		{
			this.SendPropertyChanging();
			entity.TaxTransaction = null;
		}
		
        /// <summary>
        /// Component callbacks follow the same pattern: announce a change on this object, then set
        /// the component's back-reference to this transaction.
        /// </summary>
        private void attach_TaxTransactionComponent(VALNEVIK.Huxley.Presentation.Flat.Entities.PFTaxTransactionComponent entity)
		{
			this.SendPropertyChanging();
			entity.TaxTransaction = this;
		}
		
        /// <summary>
        /// Removing a component from the set clears its TaxTransaction reference after announcing
        /// the change on this object.
        /// </summary>
        private void detach_TaxTransactionComponent(VALNEVIK.Huxley.Presentation.Flat.Entities.PFTaxTransactionComponent entity)
		{
			this.SendPropertyChanging();
			entity.TaxTransaction = null;
		}
	}
}
#pragma warning restore 1591
