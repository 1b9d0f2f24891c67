/*
 * Maps one row of the SaleOrderProperty table for Entity Framework Core: a typed, named value with
 * nullable slots for long, bool, date-time, float, int and string data, tied to a sale order by
 * both a key and a navigation reference. Each setter acts only when the new value differs. It then
 * raises PropertyChanging, writes the field, raises PropertyChanged and asks the injected change
 * detector to run. The lazy loader, load invoker and change detector arrive through the
 * constructor or SetServices and are dropped by ClearServices. The SaleOrder setter keeps the
 * order's SaleOrderProperty collection and SaleOrderId in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[Serializable]
	[Table("SaleOrderProperty")]
	public class PFSaleOrderProperty : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region PrivateMembers
		private Int32 _RecordID;
		/// <summary>
		/// This is the Timestamp concurrency token; its setter compares array references, so
		/// assigning a new array with identical bytes still counts as a change.
		/// </summary>
		private Byte[] _ChangeCtr;
		private Int32 _Type;
		private String _Name;
		private Nullable<Int64> _ValueLong;
		private Nullable<Boolean> _ValueBool;
		private Nullable<DateTime> _ValueDateTime;
		private Nullable<Double> _ValueFloat;
		private Nullable<Int32> _ValueInt;
		private String _ValueString;
		private Int32 _SaleOrderId;
		private PFSaleOrder _SaleOrder;
		#endregion

		#region Constructors
		/// <summary>
		/// With this constructor all services stay null, so lazy loading and forced change
		/// detection do nothing until SetServices supplies them.
		/// </summary>
		public PFSaleOrderProperty()
		{
			_SaleOrder = null;
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so _SaleOrder starts null before the
		/// loader and invoker are stored.
		/// </summary>
		public PFSaleOrderProperty(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion

		#region Public Primitive Properties
		/// <summary>
		/// Primitive property 'RecordID', field 'RecordID'.
		/// </summary>
		[Mapped]
		[Key]
		[Column("RecordID")]
		public Int32 RecordID
		{
			get { return _RecordID; }			
			set
			{										
				// The equality guard means setting 5 over 5 raises no events and triggers no
				// detection.
				if (_RecordID != value)
				{					
					// The order matters: PropertyChanging fires while the old value is still
					// readable, and PropertyChanged fires after the write, before detection runs.
					SendPropertyChanging();
					_RecordID = value;  					
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Primitive property 'ChangeCtr', field 'ChangeCtr'.
		/// </summary>
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public Byte[] ChangeCtr
		{
			get { return _ChangeCtr; }			
			set
			{										
				if (_ChangeCtr != value)
				{					
					SendPropertyChanging();
					_ChangeCtr = value;  					
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Primitive property 'Type', field 'Type'.
		/// </summary>
		[Mapped]		
		[Column("Type")]
		public Int32 Type
		{
			get { return _Type; }			
			set
			{										
				if (_Type != value)
				{					
					SendPropertyChanging();
					_Type = value;  					
					SendPropertyChanged("Type");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Primitive property 'Name', field 'Name'.
		/// </summary>
		[Mapped]
		[StringLength(255)]	
		[Column("Name")]
		public String Name
		{
			get { return _Name; }			
			set
			{										
				// String inequality compares content, so assigning equal text held in a different
				// string instance raises nothing.
				if (_Name != value)
				{					
					SendPropertyChanging();
					_Name = value;  					
					SendPropertyChanged("Name");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Primitive property 'ValueLong', field 'ValueLong'.
		/// </summary>
		[Mapped]		
		[Column("ValueLong")]
		public Nullable<Int64> ValueLong
		{
			get { return _ValueLong; }			
			set
			{										
				// Lifted nullable comparison treats null and 0 as different, so setting 0 over
				// null raises both events.
				if (_ValueLong != value)
				{					
					SendPropertyChanging();
					_ValueLong = value;  					
					SendPropertyChanged("ValueLong");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Primitive property 'ValueBool', field 'ValueBool'.
		/// </summary>
		[Mapped]		
		[Column("ValueBool")]
		public Nullable<Boolean> ValueBool
		{
			get { return _ValueBool; }			
			set
			{										
				if (_ValueBool != value)
				{					
					SendPropertyChanging();
					_ValueBool = value;  					
					SendPropertyChanged("ValueBool");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Primitive property 'ValueDateTime', field 'ValueDateTime'.
		/// </summary>
		[Mapped]
		[Column("ValueDateTime", TypeName = "datetime")]
		public Nullable<DateTime> ValueDateTime
		{
			get { return _ValueDateTime; }			
			set
			{										
				if (_ValueDateTime != value)
				{
					// Null always passes; only a non-null value is checked against the SQL
					// datetime range.
					if (value!=null) 
					{
						// A value outside that range, such as DateTime.MinValue, throws before any
						// event fires, so the stored value is left unchanged.
						if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue) 
						{ 
							throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value); 
						}
					}
					SendPropertyChanging();
					_ValueDateTime = value;  					
					SendPropertyChanged("ValueDateTime");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Primitive property 'ValueFloat', field 'ValueFloat'.
		/// </summary>
		[Mapped]		
		[Column("ValueFloat")]
		public Nullable<Double> ValueFloat
		{
			get { return _ValueFloat; }			
			set
			{										
				// NaN never equals itself, so assigning NaN over NaN raises the events and
				// detection every time.
				if (_ValueFloat != value)
				{					
					SendPropertyChanging();
					_ValueFloat = value;  					
					SendPropertyChanged("ValueFloat");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Primitive property 'ValueInt', field 'ValueInt'.
		/// </summary>
		[Mapped]		
		[Column("ValueInt")]
		public Nullable<Int32> ValueInt
		{
			get { return _ValueInt; }			
			set
			{										
				if (_ValueInt != value)
				{					
					SendPropertyChanging();
					_ValueInt = value;  					
					SendPropertyChanged("ValueInt");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Primitive property 'ValueString', field 'ValueString'.
		/// </summary>
		[Mapped]
		[StringLength(255)]	
		[Column("ValueString")]
		public String ValueString
		{
			get { return _ValueString; }			
			set
			{										
				if (_ValueString != value)
				{					
					SendPropertyChanging();
					_ValueString = value;  					
					SendPropertyChanged("ValueString");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Primitive property 'SaleOrderId', field 'SaleOrderId'.
		/// </summary>
		[Mapped]		
		[Column("SaleOrderId")]
		public Int32 SaleOrderId
		{
			get { return _SaleOrderId; }			
			set
			{										
				// This setter changes only the key; it does not touch the SaleOrder reference or
				// that order's collection.
				if (_SaleOrderId != value)
				{					
					SendPropertyChanging();
					_SaleOrderId = value;  					
					SendPropertyChanged("SaleOrderId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion
						   
		#region Public Navigation Properties
		/// <summary>
		/// Navigation property 'SaleOrder'.
		/// </summary>
		[Mapped]
		public PFSaleOrder SaleOrder
		{
			get 
			{					
				// Asks the lazy loader to fill "SaleOrder" and then passes the current reference
				// to the load invoker; both steps are skipped while the services are null.
				_LazyLoader?.Load(this, "SaleOrder");
				_LoadInvoker?.Invoke(_SaleOrder);
				return _SaleOrder;
			}
			
			set
			{
				// The old order is held in a local so it can still be detached after the field is
				// cleared.
				PFSaleOrder localValue = _SaleOrder;
				if (ReferenceEquals(localValue, value) == false)
				{						
					SendPropertyChanging();	
					if (localValue != null)
					{
						// The field is cleared before Remove, so while the old order's collection
						// is updated this entity no longer points back to it.
						_SaleOrder = null;
						localValue.SaleOrderProperty.Remove(this);
					}
					_SaleOrder = value;
					if (value != null)
					{
						// Adding to the new order's collection keeps both sides of the relation
						// consistent without a separate call.
						value.SaleOrderProperty.Add(this);
						// The key is written straight to the field, so SaleOrderId's own events
						// are not raised; only "SaleOrder" is announced.
						_SaleOrderId = ((IEntityServices)value).RealId;
					}
					else 
					{
						// Detaching from any order resets the key to 0.
						_SaleOrderId = 0;
					}
					SendPropertyChanged("SaleOrder");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion

		#region ChangeTracking
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanging()
		{
			// Reuses one shared args instance with an empty property name instead of naming the
			// property about to change.
			PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}
		protected virtual void SendPropertyChanged(String propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		#region IEntityServices
		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}

		/// <summary>
		/// Each service is filled only while it is null, so ones supplied through the constructor
		/// are kept. A factory is called only for a missing service, and a factory that returns
		/// null leaves that service unset.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
			{
				_LazyLoader = lazyLoader();
			}
			if (_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker();
			}
			if (_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges();
			}
		}

		void IEntityServices.ClearServices()
		{
			// After clearing, the lazy load, the invoke and ForceDetectChanges all become no-ops
			// until SetServices runs again.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly, so no change events or detection follow the reset.
			_RecordID = 0;
		}
		#endregion

		#region Parts
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// The services are excluded from serialization, so a deserialized entity has none until
		/// SetServices is called.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader = null;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker = null;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges = null;

		#endregion
	}
}
