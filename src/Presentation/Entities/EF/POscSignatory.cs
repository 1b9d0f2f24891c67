/*
 * Holds one row of the OscSignatory table with a name, an identifier, a status and an attempts
 * counter, following the shared change-notifying pattern. Unchanged values are ignored; otherwise
 * PropertyChanging is raised, the field is stored, PropertyChanged is raised with the property
 * name, and ForceDetectChanges runs. Setters do no range checks, so AttemptsRemaining may be set
 * negative and the two 255-length strings accept longer text; the StringLength attributes are left
 * to validators and the schema. Service references come from the constructor and SetServices and
 * are removed by ClearServices.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// Represents the content of an OSC signatory.
	/// </summary>
	[Serializable]
	[System.ComponentModel.DataAnnotations.Schema.Table("OscSignatory")]
	public class POscSignatory : VALNEVIK.Huxley.Utilities.Context.IEFPresentationEntity, VALNEVIK.Huxley.Utilities.Context.IEntity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged, VALNEVIK.Huxley.Utilities.Context.IEntityServices
	{
		public POscSignatory()
		{
		}

		/// <summary>
		/// EF Core can pass an ILazyLoader when it materialises the entity. The change-detection
		/// service is never given here and only arrives through SetServices.
		/// </summary>
		public POscSignatory(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
			: this()
		{
			this._LazyLoader = lazyLoader;
		
			this._LoadInvoker = loadInvoker;
		}
	
		[Mapped]
	    [System.ComponentModel.DataAnnotations.Key()]
		[System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
		public int RecordID
		{
			get
			{ 
				return this._RecordID; 
			}
			set
			{
				if (this._RecordID != value)
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// This is a row version column: EF Core treats a Timestamp byte array as a
		/// database-generated concurrency token. Array != is a reference test, so a new array with
		/// equal bytes still raises both events.
		/// </summary>
		[Mapped]
	    [System.ComponentModel.DataAnnotations.Timestamp()]
		[System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{ 
				return this._ChangeCtr; 
			}
			set
			{
				if (this._ChangeCtr != value)
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
	    [System.ComponentModel.DataAnnotations.StringLength(255)]
		[System.ComponentModel.DataAnnotations.Schema.Column("Name")]
		public string Name
		{
			get
			{ 
				return this._Name; 
			}
			set
			{
				if (this._Name != value)
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
					
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
	    [System.ComponentModel.DataAnnotations.StringLength(255)]
		[System.ComponentModel.DataAnnotations.Schema.Column("Identifier")]
		public string Identifier
		{
			get
			{ 
				return this._Identifier; 
			}
			set
			{
				if (this._Identifier != value)
				{
					this.SendPropertyChanging();
					this._Identifier = value;
					this.SendPropertyChanged("Identifier");
					
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
	    // No validation attributes set
		[System.ComponentModel.DataAnnotations.Schema.Column("Status")]
		public int Status
		{
			get
			{ 
				return this._Status; 
			}
			set
			{
				if (this._Status != value)
				{
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
					
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Stored as given, with no floor at zero; the setter neither decrements nor checks the
		/// count.
		/// </summary>
		[Mapped]
	    // No validation attributes set
		[System.ComponentModel.DataAnnotations.Schema.Column("AttemptsRemaining")]
		public int AttemptsRemaining
		{
			get
			{ 
				return this._AttemptsRemaining; 
			}
			set
			{
				if (this._AttemptsRemaining != value)
				{
					this.SendPropertyChanging();
					this._AttemptsRemaining = value;
					this.SendPropertyChanged("AttemptsRemaining");
					
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Readable only through IEntityServices, straight from the backing field.
		/// </summary>
		int VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}
		#region Notify Property Changed
		[field:NonSerialized]
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

		[field:NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Unlike SendPropertyChanged, this sends one shared empty-name argument object rather than
		/// a fresh one naming the property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			// The local copy guards against the last handler being removed between the null test
			// and the call.
			var propertyChanged = this.PropertyChanged;
			if(propertyChanged != null)
			{
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Factories run only for null slots, so a service already present is never replaced. A
		/// factory that yields null leaves its slot to be filled on a later call.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<VALNEVIK.Huxley.Utilities.Context.ILoadInvoker> loadInvoker, Func<VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges> forceDetectChanges)
		{
			if(_LazyLoader == null)
			{
				_LazyLoader = lazyLoader();
			}

			if(_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker();
			}

			if(_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges();
			}
		}

		/// <summary>
		/// After this, setters keep working but skip change detection until SetServices is called
		/// again.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges()
		{
			if(_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// Sets the key to zero without raising events or requesting detection.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		#endregion

		#region Fields
		private int _RecordID;
		private byte[] _ChangeCtr;
		private string _Name;
		private string _Identifier;
		private int _Status;
		private int _AttemptsRemaining;

		#endregion
		#region Services

		[System.NonSerialized]
		protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;

		[System.NonSerialized]
		protected VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;

		[System.NonSerialized]
		protected VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;

		#endregion
	}
}
