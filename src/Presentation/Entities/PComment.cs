/*
 * Maps the Comment table to an entity for the data context and reports property changes through
 * the standard changing and changed events. Column attributes bind each scalar property to its
 * backing field, and the RecordID key links this comment to two child sets. Each set is given
 * attach and detach callbacks when it is built, so adding or removing a child also sets or clears
 * that child's Comment reference.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Presentation Object corresponding to table 'Comment'. Used to return databound rows in the presentation layer for that table.
	/// </summary>
	[global::System.Serializable]
	[Table(Name="Comment")]
	public class PComment : IPresentationTable, INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region Private fields for properties

		private int _RecordID;
		private Binary _ChangeCtr;
		private string _Description;

		#endregion

		#region Entity Set fields

		private EntitySet<PCustomerSellingDetails>  _CustomerSellingDetails;
		private EntitySet<PSupplierBuyingDetails>  _SupplierBuyingDetails;
				
		#endregion

		#region Constructors
		public PComment()
		{
			// Without these callbacks, adding a child to either set would leave the child's own
			// Comment reference, and so its CommentId side, untouched.
			_CustomerSellingDetails = new EntitySet<PCustomerSellingDetails>(new Action<PCustomerSellingDetails>(attach_CustomerSellingDetails), new Action<PCustomerSellingDetails>(detach_CustomerSellingDetails));
			_SupplierBuyingDetails = new EntitySet<PSupplierBuyingDetails>(new Action<PSupplierBuyingDetails>(attach_SupplierBuyingDetails), new Action<PSupplierBuyingDetails>(detach_SupplierBuyingDetails));
		}

    #endregion

		#region Properties		
		/// <summary>
		/// The database generates the identity value and it is read back after insert; it is not
		/// used in update conflict checks.
		/// </summary>
		[Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get { return this._RecordID; }
			set
			{
				// Comparing first means assigning the same value raises no events; changing is
				// raised before the write so a change tracker can see the old value.
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged(@"RecordID");
				}
			}
		}

		/// <summary>
		/// Rowversion column used as the version for optimistic concurrency; AutoSync.Always
		/// refreshes it after every insert and update.
		/// </summary>
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr
		{
			get { return this._ChangeCtr; }
			set
			{
				if ((this._ChangeCtr != value))
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged(@"ChangeCtr");
				}
			}
		}

		[Column(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Description
		{
			get { return this._Description; }
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged(@"Description");
				}
			}
		}

		[Association(Name="FK_CustomerSellingDetails_Comment", Storage="_CustomerSellingDetails", ThisKey="RecordID", OtherKey="CommentId", DeleteRule="NO ACTION")]
		public EntitySet<PCustomerSellingDetails> CustomerSellingDetails
		{
			get { return this._CustomerSellingDetails; }
			// Assign replaces the set's contents while keeping this EntitySet instance, so the
			// attach and detach callbacks run for the items added and removed.
			set { this._CustomerSellingDetails.Assign(value); }
		}

		[Association(Name="FK_SupplierBuyingDetails_Comment", Storage="_SupplierBuyingDetails", ThisKey="RecordID", OtherKey="CommentId", DeleteRule="NO ACTION")]
		public EntitySet<PSupplierBuyingDetails> SupplierBuyingDetails
		{
			get { return this._SupplierBuyingDetails; }
			set { this._SupplierBuyingDetails.Assign(value); }
		}

		#endregion

		#region Events

		/// <summary>
		/// Handlers are left out when the object is serialized.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// The shared empty-name args signal that the object is changing, not which
				// property.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
		
		#region Foreign Key Entity Methods
		private void attach_CustomerSellingDetails(PCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			// Raising changing on this comment first lets tracking note it before the child is
			// re-pointed to it.
			entity.Comment = this;
		}
		
		private void detach_CustomerSellingDetails(PCustomerSellingDetails entity)
		{
			this.SendPropertyChanging();
			entity.Comment = null;
		}
		
		private void attach_SupplierBuyingDetails(PSupplierBuyingDetails entity)
		{
			this.SendPropertyChanging();
			entity.Comment = this;
		}
		
		private void detach_SupplierBuyingDetails(PSupplierBuyingDetails entity)
		{
			this.SendPropertyChanging();
			entity.Comment = null;
		}
		#endregion
		#region Static fields
		/// <summary>
		/// One shared instance means no allocation on each change notification.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		#endregion
	}
}
#pragma warning restore 1591
