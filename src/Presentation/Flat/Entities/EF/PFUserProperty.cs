/*
 * Maps one row of the UserProperty table: a name, an integer Type, nullable value columns of
 * several kinds (long, bool, date-time, double, int, string) and a link to a PFUser. Scalar
 * setters skip unchanged values. Otherwise they raise PropertyChanging, write the field, raise
 * PropertyChanged and request change detection. The ValueDateTime setter also rejects dates that
 * the SQL datetime type cannot hold. The User navigation loads lazily through the injected loader.
 * Assigning it moves this row between users' UserProperty collections and rewrites UserId to
 * match. Services come from the constructor or IEntityServices.SetServices and are not serialized.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{	
	[Serializable()]
	[Table("UserProperty")]
	public class PFUserProperty : IEFFlatPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _RecordID;
		
		private byte[] _ChangeCtr;
		
		private int _Type;
		
		/// <summary>
		/// The StringLength(255) on Name is metadata only; the setter does not check the length.
		/// </summary>
		private string _Name;
		
		private long? _ValueLong;
		
		private bool? _ValueBool;
		
		/// <summary>
		/// Only values within the SqlDateTime range reach this field, because the setter throws on
		/// anything outside it.
		/// </summary>
		private DateTime? _ValueDateTime;
		
		private double? _ValueFloat;
		
		private int? _ValueInt;
		
		private string _ValueString;
		
		private int _UserId;
		
		/// <summary>
		/// Backing field for the User navigation. The User setter keeps _UserId in step with it,
		/// but setting UserId directly leaves this reference unchanged.
		/// </summary>
		private PFUser _User;
		
		[NonSerialized()]
		protected ILazyLoader _LazyLoader;
		
		[NonSerialized()]
		protected ILoadInvoker _LoadInvoker;
		
		[NonSerialized()]
		protected IForceDetectChanges _ForceDetectChanges;

		public PFUserProperty()
			: base()
		{
			this._User = null;
		}
		
		
		/// <summary>
		/// Leaves the change detector null, so setters skip change detection until SetServices
		/// supplies one.
		/// </summary>
		public PFUserProperty(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
		
		[Mapped()]
		[Key()]
		[Column("RecordID")]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				// Guard: assigning the current value raises no events and triggers no change
				// detection.
				if ((_RecordID != value))
				{
					// PropertyChanging fires before the write and PropertyChanged after it; change
					// detection runs last.
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped()]
		[Timestamp()]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				// The Timestamp attribute makes this a concurrency token. The check compares array
				// references, so an equal but distinct array still counts as a change.
				if ((_ChangeCtr != value))
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped()]
		[Column("Type")]
		public int Type
		{
			get
			{
				return _Type;
			}
			set
			{
				if ((_Type != value))
				{
					SendPropertyChanging();
					_Type = value;
					SendPropertyChanged("Type");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped()]
		[StringLength(255)]
		[Column("Name")]
		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				if ((_Name != value))
				{
					SendPropertyChanging();
					_Name = value;
					SendPropertyChanged("Name");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped()]
		[Column("ValueLong")]
		public long? ValueLong
		{
			get
			{
				return _ValueLong;
			}
			set
			{
				if ((_ValueLong != value))
				{
					SendPropertyChanging();
					_ValueLong = value;
					SendPropertyChanged("ValueLong");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped()]
		[Column("ValueBool")]
		public bool? ValueBool
		{
			get
			{
				return _ValueBool;
			}
			set
			{
				if ((_ValueBool != value))
				{
					SendPropertyChanging();
					_ValueBool = value;
					SendPropertyChanged("ValueBool");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped()]
		[Column("ValueDateTime", TypeName="datetime")]
		public DateTime? ValueDateTime
		{
			get
			{
				return _ValueDateTime;
			}
			set
			{
				if ((_ValueDateTime != value))
				{
					// Null passes the check. A value outside the SqlDateTime range, such as
					// DateTime.MinValue, throws HuxleyDataException carrying the rejected value
					// before any event is raised, so the field keeps its old value.
					if ((value.HasValue && ((value.Value < SqlDateTime.MinValue.Value) || (value.Value > SqlDateTime.MaxValue.Value))))
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidData, "Invalid Date", new object[] {
                                value});
					}
					
					SendPropertyChanging();
					_ValueDateTime = value;
					SendPropertyChanged("ValueDateTime");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped()]
		[Column("ValueFloat")]
		public double? ValueFloat
		{
			get
			{
				return _ValueFloat;
			}
			set
			{
				// The lifted comparison treats NaN as unequal to itself, so assigning NaN when the
				// field already holds NaN still raises both events.
				if ((_ValueFloat != value))
				{
					SendPropertyChanging();
					_ValueFloat = value;
					SendPropertyChanged("ValueFloat");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped()]
		[Column("ValueInt")]
		public int? ValueInt
		{
			get
			{
				return _ValueInt;
			}
			set
			{
				if ((_ValueInt != value))
				{
					SendPropertyChanging();
					_ValueInt = value;
					SendPropertyChanged("ValueInt");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// The StringLength(3600) on ValueString is metadata only; the setter does not check the
		/// length.
		/// </summary>
		[Mapped()]
		[StringLength(3600)]
		[Column("ValueString")]
		public string ValueString
		{
			get
			{
				return _ValueString;
			}
			set
			{
				if ((_ValueString != value))
				{
					SendPropertyChanging();
					_ValueString = value;
					SendPropertyChanged("ValueString");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped()]
		[Column("UserId")]
		public int UserId
		{
			get
			{
				return _UserId;
			}
			set
			{
				if ((_UserId != value))
				{
					SendPropertyChanging();
					_UserId = value;
					SendPropertyChanged("UserId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped()]
		public PFUser User
		{
			get
			{
				// The lazy loader may populate _User on first access, and then the load invoker
				// receives the result. Either step is skipped when its service is null, and the
				// getter then just returns the field.
				this._LazyLoader?.Load(this, "User");
				this._LoadInvoker?.Invoke(this._User);
				
				return this._User;
			}
			set
			{
				var previousValue = this._User;
				
				// Identity, not Equals, decides whether anything changes, so assigning the same
				// user object again is a no-op.
				if (!ReferenceEquals(previousValue, value))
				{
					SendPropertyChanging();
					
					if (previousValue != null)
					{
						// The field is cleared before removal from the old user's collection. If
						// that removal calls back into this setter with null, the reference check
						// then finds nothing to change.
						this._User = null;
						previousValue.UserProperty.Remove(this);
					}

					this._User = value;
					
					if (value != null)
					{
						// Joins the new user's collection, then copies that user's RealId into
						// _UserId directly. This bypasses the UserId setter, so no separate UserId
						// events fire. If the user's RealId is still 0, UserId becomes 0.
						value.UserProperty.Add(this);
						this._UserId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Removing the user resets the foreign key field to 0 without raising
						// UserId events.
						this._UserId = default(int);
					}
					
					SendPropertyChanged("User");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		int IEntityServices.RealId
		{
			get
			{
				return this._RecordID;
			}
		}

		[field: NonSerialized()]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;
		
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

		/// <summary>
		/// Fills only services that are still null, so services from the constructor or an earlier
		/// call are kept.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (this._LazyLoader == null)
			{
				this._LazyLoader = lazyLoader();
			}
			
			if (this._LoadInvoker == null)
			{
				this._LoadInvoker = loadInvoker();
			}

			if (this._ForceDetectChanges == null)
			{
				this._ForceDetectChanges = forceDetectChanges();
			}
		}

		/// <summary>
		/// After this call, setters still raise events but skip change detection until SetServices
		/// runs again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			this._LazyLoader = null;
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			if (this._ForceDetectChanges != null)
			{
				this._ForceDetectChanges.ForceDetectChanges();
			}
		}

		void IEntityServices.ResetEntityId()
		{
			// Direct field write: zeroing the key raises no events and triggers no change
			// detection.
			this._RecordID = default(int);
		}

		/// <summary>
		/// One shared instance whose property name is empty, so PropertyChanging listeners are not
		/// told which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
