/*
 * Maps one row of the PaymentSummarySession table to an Entity Framework entity holding a payroll
 * year, a link to one PElectronicReportingSpecification by id and object, and a set of
 * PEmployeePaymentSummary children. Setting the specification object also moves this session
 * between specifications' PaymentSummarySession collections and copies the specification's key
 * into ElectronicReportingSpecificationId. Scalar setters raise changing and changed events, then
 * call the injected change detector. The lazy loader, load invoker and change detector come in
 * through the IEntityServices members.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// Services and event subscribers are not serialized and must be supplied again after
	/// deserialization.
	/// </summary>
	[Serializable()]
	[Table("PaymentSummarySession")]
	public class PPaymentSummarySession : IEFPresentationEntity
	{
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		public PPaymentSummarySession()
		{
			_ElectronicReportingSpecification = null; 
			// The child set's attach and detach callbacks set or clear each payment summary's
			// back-reference to this session.
			_EmployeePaymentSummary = new NotifyingHashSet<PEmployeePaymentSummary>(this, attach_EmployeePaymentSummary, detach_EmployeePaymentSummary);
		}

		/// <summary>
		/// Leaves the change detector null until SetServices supplies it.
		/// </summary>
		public PPaymentSummarySession(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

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
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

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
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("PayrollYear")]
		public int PayrollYear
		{
			get
			{
				return _PayrollYear;
			}

			set
			{
				if (_PayrollYear != value)
				{
					SendPropertyChanging();
					_PayrollYear = value;
					SendPropertyChanged("PayrollYear");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Changing the id here does not touch the ElectronicReportingSpecification object already
		/// held.
		/// </summary>
		[Mapped]
		[Column("ElectronicReportingSpecificationId")]
		public int ElectronicReportingSpecificationId
		{
			get
			{
				return _ElectronicReportingSpecificationId;
			}

			set
			{
				if (_ElectronicReportingSpecificationId != value)
				{
					SendPropertyChanging();
					_ElectronicReportingSpecificationId = value;
					SendPropertyChanged("ElectronicReportingSpecificationId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PElectronicReportingSpecification ElectronicReportingSpecification
		{
			// Lazy-loads the navigation by its string name, passes the result to the load invoker,
			// then returns the field; with no services, it returns only what the field holds.
			get
			{
				_LazyLoader?.Load(this, "ElectronicReportingSpecification");
				_LoadInvoker?.Invoke(_ElectronicReportingSpecification);
				return _ElectronicReportingSpecification;
			}

			set
			{
				PElectronicReportingSpecification previous = _ElectronicReportingSpecification;
				// Compares with the current reference; assigning the object already held does
				// nothing.
				if (previous != value)
				{
					SendPropertyChanging();
					if (previous != null)
					{
						// The field is cleared before Remove, so any re-entrant assignment of null
						// during the removal finds the field already null and stops at the
						// comparison.
						_ElectronicReportingSpecification = null;
						previous.PaymentSummarySession.Remove(this);
					}
					
					// Stored before Add, so a re-entrant assignment of the same object during Add
					// stops at the comparison.
					_ElectronicReportingSpecification = value;
					if (value != null)
					{
						value.PaymentSummarySession.Add(this);
						// Copies the key, so a specification with RecordID 7 sets the id to 7; an
						// unsaved one with RecordID 0 sets it to 0. No event is raised for the id
						// property.
						_ElectronicReportingSpecificationId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ElectronicReportingSpecificationId = default(int);
					}
					
					// Only the ElectronicReportingSpecification name is reported as changed, even
					// though the id changed too.
					SendPropertyChanged("ElectronicReportingSpecification");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<PEmployeePaymentSummary> EmployeePaymentSummary
		{
			get
			{
				_LazyLoader?.Load(this, "EmployeePaymentSummary");
				_LoadInvoker?.Invoke(_EmployeePaymentSummary);
				return _EmployeePaymentSummary;
			}

			// Replaces the set with no comparison or events. Only a NotifyingHashSet is given this
			// session's services.
			set
			{
				_EmployeePaymentSummary = value;
				(value as NotifyingHashSet<PEmployeePaymentSummary>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}

		private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging() { 
        	if ((PropertyChanging != null))
			{ 
		       	PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{ 
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Raises PropertyChanging, then points the added payment summary at this session.
		/// </summary>
		private void attach_EmployeePaymentSummary(PEmployeePaymentSummary entity)
		{
			SendPropertyChanging();
			entity.PaymentSummarySession = this;
		}
		
		private void detach_EmployeePaymentSummary(PEmployeePaymentSummary entity)
		{
			SendPropertyChanging();
			entity.PaymentSummarySession = null;
		}

		/// <summary>
		/// Fills only null slots, so earlier services are kept.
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

		/// <summary>
		/// Writes 0 to the key with no events or change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		
		private int _RecordID;

		private byte[] _ChangeCtr;

		private int _PayrollYear;

		private int _ElectronicReportingSpecificationId;

		private PElectronicReportingSpecification _ElectronicReportingSpecification;

		private ICollection<PEmployeePaymentSummary> _EmployeePaymentSummary;
	}
}
