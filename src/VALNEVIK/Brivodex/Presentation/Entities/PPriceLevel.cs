/*
 * Maps one row of the PriceLevel table for LINQ to SQL, holding its scalar columns and four
 * one-to-many child collections whose foreign keys point at RecordID. Each scalar setter compares
 * with the stored value and, only on a change, raises PropertyChanging before the write and
 * PropertyChanged after it, which is the pattern LINQ to SQL change tracking listens for. The
 * constructor gives every EntitySet attach and detach callbacks, so adding a child sets the
 * child's PriceLevel to this instance and removing it sets it to null. Event subscribers are not
 * serialized.
 */
using System;
using System.Data;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Data.Linq;

using Taldetec.Activities.Utilities;

namespace VALNEVIK.Brivodex.Presentation.Entities
{
	/// <summary>Entity class which represents the entity 'PriceLevel'.<br /></summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PriceLevel")]
	[Serializable]
	public class PPriceLevel : IPresentationTable, INotifyPropertyChanging, INotifyPropertyChanged
	{ 

		public PPriceLevel()
		{
              // Each EntitySet must exist before any collection setter runs, because those setters
              // call Assign on the stored set. The set calls the first callback when a child is
              // added and the second when one is removed, which keeps both ends of the association
              // in step.
              _CompanyPreferences = new EntitySet<PCompanyPreferences>(new Action<PCompanyPreferences>(this.attach_CompanyPreferences), new Action<PCompanyPreferences>(this.detach_CompanyPreferences));
              _CustomerSellingDetails = new EntitySet<PCustomerSellingDetails>(new Action<PCustomerSellingDetails>(this.attach_CustomerSellingDetails), new Action<PCustomerSellingDetails>(this.detach_CustomerSellingDetails));
              _SoldItem = new EntitySet<PSoldItem>(new Action<PSoldItem>(this.attach_SoldItem), new Action<PSoldItem>(this.detach_SoldItem));
              _SoldItemPriceMatrixLine = new EntitySet<PSoldItemPriceMatrixLine>(new Action<PSoldItemPriceMatrixLine>(this.attach_SoldItemPriceMatrixLine), new Action<PSoldItemPriceMatrixLine>(this.detach_SoldItemPriceMatrixLine));
			}
	
		#region Class Property Declarations
		/// <summary> Gets / sets the value of the storage field for the property 'RecordID'.
		/// </summary>
 		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public global::System.Int32 RecordID 
		{
			get
			{
				return _RecordID;
			}
			set
			{
				// Assigning the value already held raises no events, so the change tracker does
				// not count it as a modification. The column is an identity, and AutoSync.OnInsert
				// reads the generated key back after an insert.
				if(_RecordID != value)
				{
					this.SendPropertyChanging();
					_RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		/// <summary> Gets / sets the value of the storage field for the property 'ChangeCtr'.
		/// </summary>
 		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public global::System.Data.Linq.Binary ChangeCtr 
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				// This is the rowversion column that IsVersion marks for optimistic concurrency.
				// AutoSync.Always refreshes it from the database after each insert and update, so
				// the code normally does not set it.
				if(_ChangeCtr != value)
				{
					this.SendPropertyChanging();
					_ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		/// <summary> Gets / sets the value of the storage field for the property 'LevelIndex'.
		/// </summary>
 		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LevelIndex", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public global::System.Int32 LevelIndex 
		{
			get
			{
				return _LevelIndex;
			}
			set
			{
				if(_LevelIndex != value)
				{
					this.SendPropertyChanging();
					_LevelIndex = value;
					this.SendPropertyChanged("LevelIndex");
				}
			}
		}
		/// <summary> Gets / sets the value of the storage field for the property 'Name'.
		/// </summary>
 		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Name", DbType="NVarChar(256)", UpdateCheck=UpdateCheck.Never)]
		public global::System.String Name 
		{
			get
			{
				return _Name;
			}
			set
			{
				// The column has no NOT NULL, so null is a legal Name. String inequality compares
				// contents, so setting an equal string raises no events.
				if(_Name != value)
				{
					this.SendPropertyChanging();
					_Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		/// <summary> Gets / sets the value of the storage field for the property 'IsSystem'.
		/// </summary>
 		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsSystem", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public global::System.Boolean IsSystem 
		{
			get
			{
				return _IsSystem;
			}
			set
			{
				// IsSystem is stored as a NOT NULL bit. Like the other scalar setters, it only
				// notifies when the flag actually flips.
				if(_IsSystem != value)
				{
					this.SendPropertyChanging();
					_IsSystem = value;
					this.SendPropertyChanged("IsSystem");
				}
			}
		}
		/// <summary> Represents the navigator which is mapped onto the association 'CompanyPreferences.DefaultCustomerPriceLevelPriceLevel - PriceLevel.CompanyPreferences'</summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CompanyPreferences_PriceLevel", Storage="_CompanyPreferences", ThisKey="RecordID", OtherKey="DefaultCustomerPriceLevelId", DeleteRule="NO ACTION")]
		public EntitySet<PCompanyPreferences> CompanyPreferences
		{
			get { return _CompanyPreferences; }
			// Assign replaces the set's contents instead of swapping the instance. Children
			// dropped by the replacement go through the detach callback, and incoming ones go
			// through attach.
			set { _CompanyPreferences.Assign(value); }
		}

		/// <summary> Represents the navigator which is mapped onto the association 'CustomerSellingDetails.PriceLevel - PriceLevel.CustomerSellingDetails'</summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomerSellingDetails_PriceLevel", Storage="_CustomerSellingDetails", ThisKey="RecordID", OtherKey="PriceLevelId", DeleteRule="NO ACTION")]
		public EntitySet<PCustomerSellingDetails> CustomerSellingDetails
		{
			get { return _CustomerSellingDetails; }
			set { _CustomerSellingDetails.Assign(value); }
		}

		/// <summary> Represents the navigator which is mapped onto the association 'SoldItem.TaxBasisRelatedPriceLevel - PriceLevel.SoldItem'</summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SoldItem_PriceLevel", Storage="_SoldItem", ThisKey="RecordID", OtherKey="TaxBasisRelatedPriceLevelId", DeleteRule="NO ACTION")]
		public EntitySet<PSoldItem> SoldItem
		{
			get { return _SoldItem; }
			set { _SoldItem.Assign(value); }
		}

		/// <summary> Represents the navigator which is mapped onto the association 'SoldItemPriceMatrixLine.PriceLevel - PriceLevel.SoldItemPriceMatrixLine'</summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SoldItemPriceMatrixLine_PriceLevel", Storage="_SoldItemPriceMatrixLine", ThisKey="RecordID", OtherKey="PriceLevelId", DeleteRule="NO ACTION")]
		public EntitySet<PSoldItemPriceMatrixLine> SoldItemPriceMatrixLine
		{
			get { return _SoldItemPriceMatrixLine; }
			set { _SoldItemPriceMatrixLine.Assign(value); }
		}
		#endregion

		#region INotifyPropertyChanged/ing Members

		/// <summary>
		/// The backing delegates would otherwise carry subscriber objects into the serialized
		/// graph. After deserialization both events start with no handlers.
		/// </summary>
		[field: NonSerialized]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging() 
		{
			if(PropertyChanging != null)
			{
				// The same static argument object is passed every time, so handlers cannot learn
				// from it which property is about to change.
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if(PropertyChanged != null)
			{
				// A new argument object carrying the property name is built for each notification.
				// Nothing is allocated when there are no subscribers.
				PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region Attach/Detach entities event hookups
		private void attach_CompanyPreferences(PCompanyPreferences entity)
		{
			// The parent announces a pending change before the child's back-reference is set, so a
			// listener sees the parent as modified as well as the child.
			this.SendPropertyChanging();
			entity.PriceLevel = this;
		}

		private void detach_CompanyPreferences(PCompanyPreferences entity)
		{
			this.SendPropertyChanging();
			// Clearing the back-reference keeps a removed child from still pointing at this price
			// level.
			entity.PriceLevel = null;
		}

		private void attach_CustomerSellingDetails(PCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.PriceLevel = this;
		}

		private void detach_CustomerSellingDetails(PCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.PriceLevel = null;
		}

		private void attach_SoldItem(PSoldItem entity)
		{
			this.SendPropertyChanging();
			// For sold items the association is keyed on TaxBasisRelatedPriceLevelId rather than
			// PriceLevelId, yet the attach callback still sets the child's PriceLevel property.
			entity.PriceLevel = this;
		}

		private void detach_SoldItem(PSoldItem entity)
		{
			this.SendPropertyChanging();
			entity.PriceLevel = null;
		}

		private void attach_SoldItemPriceMatrixLine(PSoldItemPriceMatrixLine entity)
		{
			this.SendPropertyChanging();
			entity.PriceLevel = this;
		}

		private void detach_SoldItemPriceMatrixLine(PSoldItemPriceMatrixLine entity)
		{
			this.SendPropertyChanging();
			entity.PriceLevel = null;
		}
		#endregion

		#region ClassMembers
		private int _RecordID;
		private global::System.Data.Linq.Binary _ChangeCtr;
		private int _LevelIndex;
		private global::System.String _Name;
		private global::System.Boolean _IsSystem;
		/// <summary>
		/// These sets are created once in the constructor and are never replaced.
		/// </summary>
		private global::System.Data.Linq.EntitySet<PCompanyPreferences> _CompanyPreferences;
		private global::System.Data.Linq.EntitySet<PCustomerSellingDetails> _CustomerSellingDetails;
		private global::System.Data.Linq.EntitySet<PSoldItem> _SoldItem;
		private global::System.Data.Linq.EntitySet<PSoldItemPriceMatrixLine> _SoldItemPriceMatrixLine;
		#endregion
		
		#region Included constants
		/// <summary>
		/// One instance is created for the whole type and reused for every PropertyChanging
		/// notification from every PPriceLevel.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		#endregion
	}
}
