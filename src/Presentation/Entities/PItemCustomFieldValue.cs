/*
 * Maps one ItemCustomFieldValue row: a string value tied to a PItem through ItemId, with an
 * optional FieldIndex. The Item reference setter moves this row between items'
 * ItemCustomFieldValue sets and keeps ItemId equal to the item's RecordID. ItemId can be set
 * directly only while the reference has no loaded or assigned value. Each property change raises
 * PropertyChanging before the write and PropertyChanged after it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable]
	[Table(Name = "ItemCustomFieldValue")]
	public class PItemCustomFieldValue : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;
		private Binary _ChangeCtr;
		private int _ItemId;
		private string _Value;
		private Nullable<int> _FieldIndex;
		/// <summary>
		/// Foreign-key reference to the owning item; ItemId is its key column.
		/// </summary>
		private EntityRef<PItem> _Item;

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		public PItemCustomFieldValue()
		{
			_Item = default(EntityRef<PItem>);
		}

		/// <summary>
		/// Database identity key, read back on insert and 0 before that.
		/// </summary>
		[Column(Storage = "_RecordID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
				}
			}
		}

		/// <summary>
		/// Row version for optimistic concurrency, refreshed after each insert and update.
		/// </summary>
		[Column(Storage = "_ChangeCtr", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
		public Binary ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
				}
			}
		}

		[Column(Storage = "_ItemId", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public int ItemId
		{
			get { return _ItemId; }
			set
			{
				if (_ItemId != value)
				{
					// Once Item is loaded or assigned, changing the id directly throws; assign
					// Item instead.
					if (_Item.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					SendPropertyChanging();
					_ItemId = value;
					SendPropertyChanged("ItemId");
				}
			}
		}

		/// <summary>
		/// The mapping declares a non-null column of at most 255 characters, but the setter itself
		/// checks neither null nor length.
		/// </summary>
		[Column(Storage = "_Value", DbType = "NVarChar(255) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		public string Value
		{
			get { return _Value; }
			set
			{
				if (_Value != value)
				{
					SendPropertyChanging();
					_Value = value;
					SendPropertyChanged("Value");
				}
			}
		}

		[Column(Storage = "_FieldIndex", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public Nullable<int> FieldIndex
		{
			get { return _FieldIndex; }
			set
			{
				// Nullable comparison treats two nulls as equal, so null to null does nothing,
				// while null to 0 counts as a change and raises both events.
				if (_FieldIndex != value)
				{
					SendPropertyChanging();
					_FieldIndex = value;
					SendPropertyChanged("FieldIndex");
				}
			}
		}

		[Association(Name = "FK_ItemCustomFieldValue_Item", Storage = "_Item", ThisKey = "ItemId", OtherKey = "RecordID", IsForeignKey = true)]
		public PItem Item
		{
			get { return _Item.Entity; }
			set
			{
				PItem previousValue = _Item.Entity;
				// Also runs on a first assignment of an unchanged value, so the reference becomes
				// marked as assigned.
				if (previousValue != value || !_Item.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						// The reference is cleared before Remove so that a callback from the old
						// item's set that nulls this property finds nothing left to remove.
						_Item.Entity = null;
						previousValue.ItemCustomFieldValue.Remove(this);
					}
					_Item.Entity = value;
					if (value != null)
					{
						value.ItemCustomFieldValue.Add(this);
						// ItemId follows the new item's RecordID, or becomes 0 when the item is
						// cleared.
						_ItemId = value.RecordID;
					}
					else
					{
						_ItemId = default(int);
					}
					SendPropertyChanged("Item");
				}
			}
		}

		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// A new event-args object is made per call, because each carries the changed property's
		/// name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
