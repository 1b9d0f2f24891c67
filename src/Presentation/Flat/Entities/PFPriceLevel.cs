/*
 * Maps one row of the PriceLevel table for LINQ to SQL: a level index, an optional name and a
 * system flag, plus four collections of rows that refer to this level. Scalar setters do nothing
 * on an equal value and otherwise raise PropertyChanging, store the field and raise
 * PropertyChanged, with no value checks. Each collection is an EntitySet built in the constructor
 * with attach and detach callbacks. Those callbacks point each added child's PriceLevel at this
 * row and clear it on removal, so both ends of the link move together.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System;
	using System.ComponentModel;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="PriceLevel")]
	[global::System.Serializable()]
	public class PFPriceLevel : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		private int _RecordID;

		private global::System.Data.Linq.Binary _ChangeCtr;

		private int _LevelIndex;

		private string _Name;

		private bool _IsSystem;

		/// <summary>
		/// Child collections, each tied to one association on this row's RecordID; they are created
		/// once in the constructor and never replaced, since the setters only copy into them.
		/// </summary>
		private EntitySet<PFCompanyPreferences> _CompanyPreferences;

		private EntitySet<PFCustomerSellingDetails> _CustomerSellingDetails;

		private EntitySet<PFSoldItem> _SoldItem;

		private EntitySet<PFSoldItemPriceMatrixLine> _SoldItemPriceMatrixLine;




		#region Extensibility Method Definitions

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion


		public PFPriceLevel()
		{
			// The callbacks are wired here, before any child can be added, because EntitySet calls
			// them on each add and remove; a set created without them would leave the children's
			// PriceLevel untouched.
			this._CompanyPreferences = new EntitySet<PFCompanyPreferences>(new Action<PFCompanyPreferences>(this.attach_CompanyPreferences), new Action<PFCompanyPreferences>(this.detach_CompanyPreferences));
			this._CustomerSellingDetails = new EntitySet<PFCustomerSellingDetails>(new Action<PFCustomerSellingDetails>(this.attach_CustomerSellingDetails), new Action<PFCustomerSellingDetails>(this.detach_CustomerSellingDetails));
			this._SoldItem = new EntitySet<PFSoldItem>(new Action<PFSoldItem>(this.attach_SoldItem), new Action<PFSoldItem>(this.detach_SoldItem));
			this._SoldItemPriceMatrixLine = new EntitySet<PFSoldItemPriceMatrixLine>(new Action<PFSoldItemPriceMatrixLine>(this.attach_SoldItemPriceMatrixLine), new Action<PFSoldItemPriceMatrixLine>(this.detach_SoldItemPriceMatrixLine));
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
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}

		/// <summary>
		/// Version column for optimistic concurrency; it is the only column compared on update
		/// because the rest use UpdateCheck.Never.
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
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LevelIndex", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int LevelIndex
		{
			get
			{
				return this._LevelIndex;
			}
			set
			{
				if ((this._LevelIndex != value))
				{
					this.SendPropertyChanging();
					this._LevelIndex = value;
					this.SendPropertyChanged("LevelIndex");
				}
			}
		}

		/// <summary>
		/// Nullable column of up to 256 characters; the setter stores any string, including null,
		/// and raises events only when the text differs by ordinal string comparison.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(256)", UpdateCheck=UpdateCheck.Never)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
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

		/// <summary>
		/// Rows whose DefaultCustomerPriceLevelId equals this RecordID; LINQ to SQL does not
		/// cascade deletes of this level to them.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanyPreferences_PriceLevel", Storage="_CompanyPreferences", ThisKey="RecordID", OtherKey="DefaultCustomerPriceLevelId", DeleteRule="NO ACTION")]
		public EntitySet<PFCompanyPreferences> CompanyPreferences
		{
			get
			{
				return this._CompanyPreferences;
			}
			set
			{
				// Assign replaces the set's contents with the given sequence, so the attach and
				// detach callbacks run for the rows added and removed, while the EntitySet
				// instance itself is kept.
				this._CompanyPreferences.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomerSellingDetails_PriceLevel", Storage="_CustomerSellingDetails", ThisKey="RecordID", OtherKey="PriceLevelId", DeleteRule="NO ACTION")]
		public EntitySet<PFCustomerSellingDetails> CustomerSellingDetails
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
		/// Rows whose TaxBasisRelatedPriceLevelId equals this RecordID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SoldItem_PriceLevel", Storage="_SoldItem", ThisKey="RecordID", OtherKey="TaxBasisRelatedPriceLevelId", DeleteRule="NO ACTION")]
		public EntitySet<PFSoldItem> SoldItem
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SoldItemPriceMatrixLine_PriceLevel", Storage="_SoldItemPriceMatrixLine", ThisKey="RecordID", OtherKey="PriceLevelId", DeleteRule="NO ACTION")]
		public EntitySet<PFSoldItemPriceMatrixLine> SoldItemPriceMatrixLine
		{
			get
			{
				return this._SoldItemPriceMatrixLine;
			}
			set
			{
				this._SoldItemPriceMatrixLine.Assign(value);
			}
		}

		/// <summary>
		/// Not serialized, so a deserialized level starts with no subscribers and both raisers
		/// tolerate the null event.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Called by the EntitySet when a child is added: PropertyChanging is raised on this level
		/// first, then the child's PriceLevel is set to this row.
		/// </summary>
		private void attach_CompanyPreferences(PFCompanyPreferences entity)
		{
			this.SendPropertyChanging();
			entity.PriceLevel = this;
		}
		
		/// <summary>
		/// Called when a child is removed; clearing the child's PriceLevel breaks the link from the
		/// child's side as well.
		/// </summary>
		private void detach_CompanyPreferences(PFCompanyPreferences entity)
		{
			this.SendPropertyChanging();
			entity.PriceLevel = null;
		}
		
		private void attach_CustomerSellingDetails(PFCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.PriceLevel = this;
		}
		
		private void detach_CustomerSellingDetails(PFCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.PriceLevel = null;
		}
		
		/// <summary>
		/// Same add pattern for sold items: notify this level, then point the child at it.
		/// </summary>
		private void attach_SoldItem(PFSoldItem entity)
		{
			this.SendPropertyChanging();
			entity.PriceLevel = this;
		}
		
		private void detach_SoldItem(PFSoldItem entity)
		{
			this.SendPropertyChanging();
			entity.PriceLevel = null;
		}

		/// <summary>
		/// Same pattern for price matrix lines; detach below mirrors it with null.
		/// </summary>
		private void attach_SoldItemPriceMatrixLine(PFSoldItemPriceMatrixLine entity)
		{
			this.SendPropertyChanging();
			entity.PriceLevel = this;
		}

		private void detach_SoldItemPriceMatrixLine(PFSoldItemPriceMatrixLine entity)
		{
			this.SendPropertyChanging();
			entity.PriceLevel = null;
		}

        /// <summary>
        /// Shared by every instance and every change; with its empty property name,
        /// PropertyChanging handlers cannot tell which property or collection is changing.
        /// </summary>
        static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
