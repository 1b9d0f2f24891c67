/*
 * Maps one PayRunCustomListValue table row for LINQ to SQL. The row is a link holding a field
 * index and two required foreign keys, one to a PFProcessPayrollEmployeeFilter and one to a
 * PFCustomListValue. Setters skip unchanged values and raise PropertyChanging before the write and
 * PropertyChanged after it. Each reference setter keeps its key field in step and adds or removes
 * this row in the parent's PayRunCustomListValue collection. The keys are non-nullable ints, so
 * clearing a reference sets the key to 0.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[Table(Name="PayRunCustomListValue")]
	[Serializable]
	public class PFPayRunCustomListValue : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single shared args object with an empty property name serves every PropertyChanging
		/// event.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;

		private Binary _ChangeCtr;

		private int _FieldIndex;

		private int _ProcessPayrollEmployeeFilterId;

		private int _CustomListValueId;

		private EntityRef<PFProcessPayrollEmployeeFilter> _ProcessPayrollEmployeeFilter;

		private EntityRef<PFCustomListValue> _CustomListValue;

		public PFPayRunCustomListValue()
		{
			this._ProcessPayrollEmployeeFilter = default(EntityRef<PFProcessPayrollEmployeeFilter>);
			this._CustomListValue = default(EntityRef<PFCustomListValue>);
		}

		/// <summary>
		/// Identity key; AutoSync.OnInsert fills it from the database after insert, so it is 0
		/// before then.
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
		/// Rowversion used as the concurrency token and refreshed after every insert and update.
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
		/// Any int is accepted; the setter applies no range check.
		/// </summary>
		[Column(Storage="_FieldIndex", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int FieldIndex
		{
			get
			{
				return this._FieldIndex;
			}
			set
			{
				if ((this._FieldIndex != value))
				{
					this.SendPropertyChanging();
					this._FieldIndex = value;
					this.SendPropertyChanged("FieldIndex");
				}
			}
		}

		[Column(Storage="_ProcessPayrollEmployeeFilterId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ProcessPayrollEmployeeFilterId
		{
			get
			{
				return this._ProcessPayrollEmployeeFilterId;
			}
			set
			{
				if ((this._ProcessPayrollEmployeeFilterId != value))
				{
					// A loaded or assigned filter reference blocks direct key changes, so the key
					// can't drift from the reference; set ProcessPayrollEmployeeFilter instead.
					if (this._ProcessPayrollEmployeeFilter.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ProcessPayrollEmployeeFilterId = value;
					this.SendPropertyChanged("ProcessPayrollEmployeeFilterId");
				}
			}
		}
		
		[Column(Storage="_CustomListValueId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CustomListValueId
		{
			get
			{
				return this._CustomListValueId;
			}
			set
			{
				if ((this._CustomListValueId != value))
				{
					// Same guard for the CustomListValue reference.
					if (this._CustomListValue.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CustomListValueId = value;
					this.SendPropertyChanged("CustomListValueId");
				}
			}
		}

		[Association(Name="FK_PayRunCustomListValue_ProcessPayrollEmployeeFilter", Storage="_ProcessPayrollEmployeeFilter", ThisKey="ProcessPayrollEmployeeFilterId", OtherKey="RecordID", IsForeignKey=true)]
		public PFProcessPayrollEmployeeFilter ProcessPayrollEmployeeFilter
		{
			get
			{
				return this._ProcessPayrollEmployeeFilter.Entity;
			}
			set
			{
				PFProcessPayrollEmployeeFilter previousValue = this._ProcessPayrollEmployeeFilter.Entity;
				// Passing the null check while nothing is assigned lets a first null assignment
				// mark the reference as assigned.
				if (((previousValue != value) 
							|| (this._ProcessPayrollEmployeeFilter.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before removing this row from the old filter's
						// collection means a callback into this setter finds no change.
						this._ProcessPayrollEmployeeFilter.Entity = null;
						previousValue.PayRunCustomListValue.Remove(this);
					}
					this._ProcessPayrollEmployeeFilter.Entity = value;
					if ((value != null))
					{
						value.PayRunCustomListValue.Add(this);
						// Written to the field because the ProcessPayrollEmployeeFilterId property
						// would throw now that the reference is assigned.
						this._ProcessPayrollEmployeeFilterId = value.RecordID;
					}
					else
					{
						// The column is NOT NULL, so clearing the reference leaves key 0 rather
						// than null.
						this._ProcessPayrollEmployeeFilterId = default(int);
					}
					this.SendPropertyChanged("ProcessPayrollEmployeeFilter");
				}
			}
		}
		
		[Association(Name="FK_PayRunCustomListValue_CustomListValue", Storage="_CustomListValue", ThisKey="CustomListValueId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCustomListValue CustomListValue
		{
			get
			{
				return this._CustomListValue.Entity;
			}
			set
			{
				PFCustomListValue previousValue = this._CustomListValue.Entity;
				if (((previousValue != value) 
							|| (this._CustomListValue.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CustomListValue.Entity = null;
						previousValue.PayRunCustomListValue.Remove(this);
					}
					this._CustomListValue.Entity = value;
					if ((value != null))
					{
						value.PayRunCustomListValue.Add(this);
						// As with the filter, the key field takes the list value's RecordID
						// directly, which is 0 for an unsaved value.
						this._CustomListValueId = value.RecordID;
					}
					else
					{
						this._CustomListValueId = default(int);
					}
					this.SendPropertyChanged("CustomListValue");
				}
			}
		}

		/// <summary>
		/// Both events are kept out of serialization so that handlers are not serialized with the
		/// row.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised by setters before any field write, always with the shared empty-name args.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

	}
}
