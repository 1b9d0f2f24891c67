/*
 * Entity mapped to the SavedSelectedItem table that pairs a name with a selected item id, along
 * with an identity key and a rowversion. It implements INotifyPropertyChanging and
 * INotifyPropertyChanged itself. Each property setter compares the new value with the stored one
 * and, only when they differ, calls SendPropertyChanging, writes the field, then calls
 * SendPropertyChanged with the property name. Handler lists live in non-serialized fields and are
 * updated without locks through compare-and-exchange loops.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// Object representing the PM (presentation model) of the PSavedSelectedItem object
	/// </summary>
	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="SavedSelectedItem")]
	public class PSavedSelectedItem : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		private int _RecordID;
		private global::System.Data.Linq.Binary _ChangeCtr;
		private string _Name;
		private int _SelectedItemId;

		#region INotifyProperty related handlers
		/// <summary>
		/// Not serialized, so a deserialized instance starts with no subscribers, and its
		/// notifications do nothing until handlers are added again.
		/// </summary>
		[NonSerialized()]
		private global::System.ComponentModel.PropertyChangingEventHandler __propertyChangingPropertyChanging;
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging
		{
			add
			{
				// Lock-free update: read the current delegate, build the combined one, and store
				// it only if the field still holds what was read; otherwise loop with the newer
				// value, so concurrent subscribers do not drop each other's handlers.
				global::System.ComponentModel.PropertyChangingEventHandler h = this.__propertyChangingPropertyChanging;
				global::System.ComponentModel.PropertyChangingEventHandler h2;
				do
				{
					h2 = h;
					global::System.ComponentModel.PropertyChangingEventHandler h3 = (global::System.ComponentModel.PropertyChangingEventHandler)global::System.Delegate.Combine(h2, value);
					h = global::System.Threading.Interlocked.CompareExchange(ref this.__propertyChangingPropertyChanging, h3, h2);
				}while(h != h2);
			}
			remove
			{
				global::System.ComponentModel.PropertyChangingEventHandler h = this.__propertyChangingPropertyChanging;
				global::System.ComponentModel.PropertyChangingEventHandler h2;
				do
				{
					h2 = h;
					// Same compare-and-exchange loop as add, using Delegate.Remove; removing a
					// handler that was never added leaves the list unchanged.
					global::System.ComponentModel.PropertyChangingEventHandler h3 = (global::System.ComponentModel.PropertyChangingEventHandler)global::System.Delegate.Remove(h2, value);
					h = global::System.Threading.Interlocked.CompareExchange(ref this.__propertyChangingPropertyChanging, h3, h2);
				}while(h != h2);
			}
		}

		[NonSerialized()]
		private global::System.ComponentModel.PropertyChangedEventHandler __propertyChangedPropertyChanged;
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				global::System.ComponentModel.PropertyChangedEventHandler h = this.__propertyChangedPropertyChanged;
				global::System.ComponentModel.PropertyChangedEventHandler h2;
				do
				{
					h2 = h;
					global::System.ComponentModel.PropertyChangedEventHandler h3 = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(h2, value);
					h = global::System.Threading.Interlocked.CompareExchange(ref this.__propertyChangedPropertyChanged, h3, h2);
				}while(h != h2);
			}
			remove
			{
				global::System.ComponentModel.PropertyChangedEventHandler h = this.__propertyChangedPropertyChanged;
				global::System.ComponentModel.PropertyChangedEventHandler h2;
				do
				{
					h2 = h;
					global::System.ComponentModel.PropertyChangedEventHandler h3 = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(h2, value);
					h = global::System.Threading.Interlocked.CompareExchange(ref this.__propertyChangedPropertyChanged, h3, h2);
				}while(h != h2);
			}
		}

		protected virtual void SendPropertyChanging()
		{
			if ((__propertyChangingPropertyChanging != null))
			{
				// Every changing notification shares one static argument object with an empty
				// property name, so listeners learn only that some property is about to change.
				__propertyChangingPropertyChanging(this, emptyChangingEventArgs);
			}
		}
			
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// Copying to a local means the null test and the call use the same delegate, even if a
			// handler is removed in between.
			global::System.ComponentModel.PropertyChangedEventHandler handler = this.__propertyChangedPropertyChanged;
			if ((handler != null))
			{
				handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		/// <summary>
		/// Created once for the type and shared by all instances, since its empty name never
		/// varies.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);

		#region Default CTor
		public PSavedSelectedItem()
		{
		}
		#endregion

		#region Class Property Declarations

        /// <summary>
        /// Database-generated identity primary key; AutoSync.OnInsert makes LINQ to SQL copy the
        /// generated value back after an insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
		/// Rowversion marked IsVersion, refreshed after each insert and update; LINQ to SQL
		/// compares it to detect conflicting updates, and the other columns opt out with
		/// UpdateCheck.Never.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", IsDbGenerated=true, CanBeNull=false, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public global::System.Data.Linq.Binary ChangeCtr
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}

		/// <summary>
		/// A plain int column with no association in this class, so unlike a foreign key it has no
		/// loaded-reference guard in its setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SelectedItemId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int SelectedItemId
		{
			get
			{
				return this._SelectedItemId;
			}
			set
			{
				if ((this._SelectedItemId != value))
				{
					this.SendPropertyChanging();
					this._SelectedItemId = value;
					this.SendPropertyChanged("SelectedItemId");
				}
			}
		}
		#endregion

    }
}
