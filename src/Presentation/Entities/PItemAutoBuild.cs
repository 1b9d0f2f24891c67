/*
 * Maps one row of the ItemAutoBuild table for LINQ to SQL. Each row has a database-generated
 * identity key, a rowversion stamp, the id of the inventoried item being built and the quantity
 * built. It links to that PInventoriedItem through a foreign-key reference, and to its
 * PItemAutoBuildLine rows through an entity set whose attach and detach callbacks set each line's
 * back reference. Property setters raise PropertyChanging before the write and PropertyChanged
 * after it, so a subscribed change tracker sees each edit. Assigning InventoriedItem also updates
 * that item's ItemAutoBuild set and BuiltInventoriedItemId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable]
	[Table(Name = "ItemAutoBuild")]
	public class PItemAutoBuild : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name serves every changing notification, so
		/// nothing is allocated per call, but listeners are not told which property is about to
		/// change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;
		private Binary _ChangeCtr;
		private int _BuiltInventoriedItemId;
		private double _QuantityBuilt;
		private EntityRef<PInventoriedItem> _InventoriedItem;
		/// <summary>
		/// Holds the lines whose BuiltItemId points at this row's RecordID.
		/// </summary>
		private EntitySet<PItemAutoBuildLine> _ItemAutoBuildLine;

		/// <summary>
		/// The backing delegate is not serialized, so after deserialization it is null until
		/// someone subscribes again; the Send methods check for null.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		public PItemAutoBuild()
		{
			_InventoriedItem = default(EntityRef<PInventoriedItem>);
			// Adding a line to the set runs attach_ItemAutoBuildLine and removing one runs
			// detach_ItemAutoBuildLine, which keeps each line's ItemAutoBuild reference in step
			// with set membership.
			_ItemAutoBuildLine = new EntitySet<PItemAutoBuildLine>(new Action<PItemAutoBuildLine>(attach_ItemAutoBuildLine), new Action<PItemAutoBuildLine>(detach_ItemAutoBuildLine));
		}

		/// <summary>
		/// The key is generated by the database and read back on insert, so it is 0 on a new object
		/// until it is saved.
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
		/// LINQ to SQL uses this rowversion for optimistic concurrency and refreshes it from the
		/// database after every insert and update.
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

		[Column(Storage = "_BuiltInventoriedItemId", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public int BuiltInventoriedItemId
		{
			get { return _BuiltInventoriedItemId; }
			set
			{
				if (_BuiltInventoriedItemId != value)
				{
					// Once the InventoriedItem reference is loaded or assigned, the key can only
					// change by assigning InventoriedItem; setting the raw id throws instead.
					if (_InventoriedItem.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					SendPropertyChanging();
					_BuiltInventoriedItemId = value;
					SendPropertyChanged("BuiltInventoriedItemId");
				}
			}
		}

		[Column(Storage = "_QuantityBuilt", DbType = "Float NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public double QuantityBuilt
		{
			get { return _QuantityBuilt; }
			set
			{
				if (_QuantityBuilt != value)
				{
					SendPropertyChanging();
					_QuantityBuilt = value;
					SendPropertyChanged("QuantityBuilt");
				}
			}
		}

		[Association(Name = "FK_ItemAutoBuild_InventoriedItem", Storage = "_InventoriedItem", ThisKey = "BuiltInventoriedItemId", OtherKey = "RecordID", IsForeignKey = true)]
		public PInventoriedItem InventoriedItem
		{
			get { return _InventoriedItem.Entity; }
			set
			{
				PInventoriedItem previousValue = _InventoriedItem.Entity;
				// The second test lets the first assignment through even when the value is
				// unchanged, for example null onto a reference never loaded, so the reference
				// becomes marked as assigned.
				if (previousValue != value || !_InventoriedItem.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						// The reference is cleared before removing this row from the old item's
						// set, so any callback from that set that sets this property back to null
						// finds nothing left to remove.
						_InventoriedItem.Entity = null;
						previousValue.ItemAutoBuild.Remove(this);
					}
					_InventoriedItem.Entity = value;
					if (value != null)
					{
						value.ItemAutoBuild.Add(this);
						// The key takes the item's RecordID at the moment of assignment.
						_BuiltInventoriedItemId = value.RecordID;
					}
					else
					{
						// Clearing the reference resets the key to 0.
						_BuiltInventoriedItemId = default(int);
					}
					SendPropertyChanged("InventoriedItem");
				}
			}
		}

		[Association(Name = "FK_ItemAutoBuildLine_ItemAutoBuild", Storage = "_ItemAutoBuildLine", ThisKey = "RecordID", OtherKey = "BuiltItemId", DeleteRule = "NO ACTION")]
		public EntitySet<PItemAutoBuildLine> ItemAutoBuildLine
		{
			get { return _ItemAutoBuildLine; }
			// Assign replaces the contents of the existing set instead of swapping the instance,
			// so the callbacks wired in the constructor stay attached.
			set { _ItemAutoBuildLine.Assign(value); }
		}

		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void attach_ItemAutoBuildLine(PItemAutoBuildLine entity)
		{
			// The parent raises its own changing event because its set's contents are changing;
			// the line's ItemAutoBuild setter then adds the back reference and copies this
			// RecordID into BuiltItemId.
			SendPropertyChanging();
			entity.ItemAutoBuild = this;
		}

		private void detach_ItemAutoBuildLine(PItemAutoBuildLine entity)
		{
			SendPropertyChanging();
			entity.ItemAutoBuild = null;
		}
	}
}
