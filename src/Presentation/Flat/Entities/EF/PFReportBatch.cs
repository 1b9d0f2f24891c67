using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Entity <see cref="PFReportBatch"/> class, representing the database table <see cref="ReportBatch"/>, used by EF model <see cref="PresentationFlatEntitiesEFModel"/>.
	/// </summary>
	[Serializable]
	[Table(@"ReportBatch")]
	public class PFReportBatch : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		int _RecordID;
		byte[] _ChangeCtr;
		string _BatchName;
		ICollection<PFReportBatchLine> _ReportBatchLine;

		// Lazy Loader Service
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		// Eager Loader Service
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		// Force Detect Changes Service
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Parameterless constructor is required for POCO and DbContext.
		/// </summary>
		public PFReportBatch()
		{
			// The set is built with attach and detach callbacks so that adding or removing a line
			// also sets or clears that line's ReportBatch. This keeps both sides of the link in
			// step.
			_ReportBatchLine = new NotifyingHashSet<PFReportBatchLine>(this, attach_ReportBatchLine, detach_ReportBatchLine);
		}

		/// <summary>
		/// Constructor supporting lazy loading and eager loading.
		/// </summary>
		public PFReportBatch(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// Implements property <see cref="RecordID"/> column <b>RecordID</b> of type <b>Int32</b>.
		/// </summary>
		[Mapped]
		[Key]
		[Column(@"RecordID")]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				// Assigning the current value raises no events and triggers no change detection.
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged(@"RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Implements property <see cref="ChangeCtr"/> column <b>ChangeCtr</b> of type <b>Byte[]</b>.
		/// </summary>
		[Mapped]
		[Timestamp]
		[Column(@"ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				// Arrays are compared by reference, so a new array with the same bytes still
				// counts as a change.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged(@"ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Implements property <see cref="BatchName"/> column <b>BatchName</b> of type <b>String</b>.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column(@"BatchName")]
		public string BatchName
		{
			get
			{
				return _BatchName;
			}
			set
			{
				if (_BatchName != value)
				{
					SendPropertyChanging();
					_BatchName = value;
					SendPropertyChanged(@"BatchName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Implements property <see cref="ReportBatchLine"/> represented by EF navigation <b>Reportbatch_Reportbatchline</b> which is a (1:m) relation towards <see cref="PFReportBatchLine"/> model class.<br/>
		/// Opposite navigation <see cref="PFReportBatchLine.ReportBatch"/> exists.<br/>
		/// Loading pattern: <b>Lazy</b>.
		/// </summary>
		[Mapped]
		public ICollection<PFReportBatchLine> ReportBatchLine
		{
			// Each read first gives the lazy loader a chance to fill the collection, then hands it
			// to the load invoker. Both steps are skipped while no services are set.
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, @"ReportBatchLine");
				if (_LoadInvoker != null)
					_LoadInvoker.Invoke(_ReportBatchLine);
				return _ReportBatchLine;
			}
			set
			{
				// Only a NotifyingHashSet gets this entity's services injected. A collection of
				// any other type is stored as given and has no attach or detach callbacks.
				_ReportBatchLine = value;
				(value as NotifyingHashSet<PFReportBatchLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		#region IEntityServices Implementation

		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}

		#region PropertyChanging aspect

		/// <summary>
		/// A single shared args object with an empty property name is raised for every change, so
		/// PropertyChanging listeners cannot tell which property is about to change.
		/// </summary>
		[NonSerialized]
		static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
		
		/// <summary>
		/// Event implementing <see cref="INotifyPropertyChanging"/>.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Event handler for implementing <see cref="INotifyPropertyChanging"/>.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		#endregion PropertyChanging aspect
		#region PropertyChanged incl. ForceDetectChanges aspect

		/// <summary>
		/// Event implementing <see cref="INotifyPropertyChanged"/>.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Event handler for implementing <see cref="INotifyPropertyChanged"/>.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion PropertyChanging incl. ForceDetectChanges aspect

		#region Collection Setter aspect

		void attach_ReportBatchLine(PFReportBatchLine entity)
		{
			SendPropertyChanging();
			// Setting the back-reference runs through PFReportBatchLine.ReportBatch. That setter
			// stores this batch before it calls Add, so the nested Add finds the value unchanged
			// and returns without recursing.
			entity.ReportBatch = this;
		}

		void detach_ReportBatchLine(PFReportBatchLine entity)
		{
			SendPropertyChanging();
			// Clearing the back-reference also zeroes the line's BatchId.
			entity.ReportBatch = null;
		}

		#endregion Collection Setter aspect

		#region SetServices aspect
		
		/// <summary>
		/// Only empty slots are filled, so services passed to the constructor win and their
		/// factories are never called.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Lazy Loader
			if (_LazyLoader == null)
				_LazyLoader = lazyLoader();

			// Eager Loader
			if (_LoadInvoker == null)
				_LoadInvoker = loadInvoker();

			// Force Detect Changes
			if (_ForceDetectChanges == null)
				_ForceDetectChanges = forceDetectChanges();
		}

		/// <summary>
		/// After clearing, navigation getters return only what is already in memory, and setters no
		/// longer force change detection.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
				_ForceDetectChanges.ForceDetectChanges();
		}

		/// <summary>
		/// Writes the field directly, bypassing the setter, so no change events fire and no change
		/// detection is forced.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}

		#endregion SetServices aspect

		#endregion IEntityServices Implementation

	}
}
