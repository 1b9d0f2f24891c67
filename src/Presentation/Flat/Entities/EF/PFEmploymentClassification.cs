/*
 * Maps one row of the EmploymentClassification table for Entity Framework Core and reports each
 * scalar change to listeners and to an injected change detector. Each scalar setter does nothing
 * when the new value equals the old one. Otherwise it raises PropertyChanging, stores the value,
 * raises PropertyChanged with the property name and then calls ForceDetectChanges. The two child
 * collections are NotifyingHashSet instances built with attach and detach callbacks that set or
 * clear each child's EmploymentClassification back-reference. Services arrive through the
 * constructor or SetServices, and each use of them is null-guarded.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Entity PFEmploymentClassification
	///</summary>
	[Serializable]
	[Table("EmploymentClassification")]
	public class PFEmploymentClassification : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region Class Member Declarations
		private int _RecordID;
		private byte[] _ChangeCtr;
		private string _Description;

		private Guid? _UID;
		private DateTime _LastModified;
		/// <summary>
		/// Both collection fields are filled by the parameterless constructor, so they are non-null
		/// unless a caller assigns null through a setter.
		/// </summary>
		private ICollection<PFEmployeePayrollDetails> _EmployeePayrollDetails;
		private ICollection<PFPayRunEmployeeClassification> _PayRunEmployeeClassification;

		/// <summary>
		/// The three service fields are left out of binary serialization, so a deserialized
		/// instance has no loading or change detection until SetServices supplies them.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event, so
		/// a handler cannot tell from it which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		#endregion

		#region Events

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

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

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="PFEmploymentClassification"/> class.
		/// </summary>
		public PFEmploymentClassification()
		{
			// The other constructor chains to this one, so both sets exist before any service is
			// attached.
			_EmployeePayrollDetails = new NotifyingHashSet<PFEmployeePayrollDetails>(this, attach_EmployeePayrollDetails, detach_EmployeePayrollDetails);
			_PayRunEmployeeClassification = new NotifyingHashSet<PFPayRunEmployeeClassification>(this, attach_PayRunEmployeeClassification, detach_PayRunEmployeeClassification);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PFEmploymentClassification"/> class.
		/// </summary>
		/// <param name="lazyLoader">The lazy loader.</param>
		/// <param name="loadInvoker">The load invoker.</param>
		public PFEmploymentClassification(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			// Only two services are taken here, so _ForceDetectChanges stays null and setters skip
			// change detection until SetServices provides one.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#region Class Property Declarations

		/// <summary>
		/// Gets or sets the RecordID value.
		///</summary>
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID 
		{ 
			get
			{
				return _RecordID;
			}
			set
			{
			    // This pattern is shared by every scalar setter: an equal value returns at once
			    // with no events. The order changing, store, changed, detect lets listeners see
			    // the old value first and the detector see the new one.
			    if(_RecordID != value)
			    {
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
			    }
			}
		}

		/// <summary>
		/// Gets or sets the ChangeCtr value.
		///</summary>
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr 
		{ 
			get
			{
				return _ChangeCtr;
			}
			set
			{
			    // For a byte array, != compares references, so assigning a new array with
			    // identical bytes still counts as a change.
			    if(_ChangeCtr != value)
			    {
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
			    }
			}
		}

		/// <summary>
		/// Gets or sets the Description value.
		///</summary>
		[Mapped]
		/// <remarks>
		/// The maximum allowed length is 255
		/// </remarks>
		[StringLength(255)]
		[Column("Description")]
		public string Description 
		{ 
			get
			{
				return _Description;
			}
			set
			{
			    if(_Description != value)
			    {
					SendPropertyChanging();
					_Description = value;
					SendPropertyChanged("Description");
					((IEntityServices)this).ForceDetectChanges();
			    }
			}
		}

		/// <summary>
		/// Gets or sets the UID value.
		///</summary>
		[Mapped]
		[Column("UID")]
		public Guid? UID 
		{ 
			get
			{
				return _UID;
			}
			set
			{
			    if(_UID != value)
			    {
					SendPropertyChanging();
					_UID = value;
					SendPropertyChanged("UID");
					((IEntityServices)this).ForceDetectChanges();
			    }
			}
		}

		/// <summary>
		/// Gets or sets the LastModified value.
		///</summary>
		[Mapped]
		[Column("LastModified", TypeName = "datetime")]
		public DateTime LastModified 
		{ 
			get
			{
				return _LastModified;
			}
			set
			{
			    if(_LastModified != value)
			    {
					// Rejects values outside the SQL Server datetime range before any event fires,
					// leaving the field unchanged. A new entity holds DateTime.MinValue, and
					// assigning that same value stops at the equality check and never throws.
					// Assigning any other value below SqlDateTime.MinValue throws
					// HuxleyDataException.
					if ((value < (DateTime)SqlDateTime.MinValue) ||
						(value > (DateTime)SqlDateTime.MaxValue))
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
					}

					SendPropertyChanging();
					_LastModified = value;
					SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
			    }
			}
		}

		/// <summary>
		/// Gets or sets the EmployeePayrollDetails value.
		///</summary>
		[Mapped]
		public ICollection<PFEmployeePayrollDetails> EmployeePayrollDetails
		{
			get
			{
			    // Each read runs the lazy loader for the named navigation and then hands the
			    // current set to the load invoker before returning it.
			    _LazyLoader?.Load(this, "EmployeePayrollDetails");
			    _LoadInvoker?.Invoke<PFEmployeePayrollDetails>(_EmployeePayrollDetails);
				return _EmployeePayrollDetails;
			}
			set
			{
				// Replacing the collection skips the equality check and the change events. Only a
				// NotifyingHashSet gets entity services injected, so any other collection type is
				// stored without them.
				_EmployeePayrollDetails = value;
				#region Enable collection property change notifications
				(value as NotifyingHashSet<PFEmployeePayrollDetails>)?.InjectEntityServices(this);
				#endregion

				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// Gets or sets the PayRunEmployeeClassification value.
		///</summary>
		[Mapped]
		public ICollection<PFPayRunEmployeeClassification> PayRunEmployeeClassification
		{
			get
			{
			    _LazyLoader?.Load(this, "PayRunEmployeeClassification");
			    _LoadInvoker?.Invoke<PFPayRunEmployeeClassification>(_PayRunEmployeeClassification);
				return _PayRunEmployeeClassification;
			}
			set
			{
				_PayRunEmployeeClassification = value;
				#region Enable collection property change notifications
				(value as NotifyingHashSet<PFPayRunEmployeeClassification>)?.InjectEntityServices(this);
				#endregion

				((IEntityServices)this).ForceDetectChanges();
			}
		}

		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		#endregion

		#region IEntityServices Members

		#region Attach/Detach collection members

		/// <summary>
		/// These are the callbacks handed to the NotifyingHashSet. Each raises PropertyChanging on
		/// this entity and then points the child at this entity or clears that pointer.
		/// </summary>
		private void attach_EmployeePayrollDetails(PFEmployeePayrollDetails entity)
		{
			SendPropertyChanging();
			entity.EmploymentClassification = this;
		}

		private void detach_EmployeePayrollDetails(PFEmployeePayrollDetails entity)
		{
			SendPropertyChanging();
			entity.EmploymentClassification = null;
		}

		private void attach_PayRunEmployeeClassification(PFPayRunEmployeeClassification entity)
		{
			SendPropertyChanging();
			entity.EmploymentClassification = this;
		}

		private void detach_PayRunEmployeeClassification(PFPayRunEmployeeClassification entity)
		{
			SendPropertyChanging();
			entity.EmploymentClassification = null;
		}

		#endregion //Attach/Detach collection members

		/// <summary>
		/// Each factory is invoked only when its slot is empty, so services from the constructor or
		/// an earlier call are kept. ClearServices must run first to replace them.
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

		/// <summary>
		/// After this, collection getters no longer load and setters no longer trigger change
		/// detection.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}

		/// <summary>
		/// Writes the field directly, so no PropertyChanging or PropertyChanged event is raised and
		/// ForceDetectChanges is not called.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;

		}

		#endregion

	}
}
