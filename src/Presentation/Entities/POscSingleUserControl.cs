/*
 * Maps the OscSingleUserControl table, which carries only the generated RecordID key and the
 * ChangeCtr rowversion stamp. The database fills RecordID after insert and ChangeCtr after every
 * insert and update. Each real change raises PropertyChanging before the store and PropertyChanged
 * after it.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[global::System.Serializable()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="OscSingleUserControl")]
	public partial class POscSingleUserControl : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared args instance, so no allocation for any PropertyChanging raise.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;

		private Binary _ChangeCtr;

		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OnRecordIDChanging(int value);
		partial void OnRecordIDChanged();
		partial void OnChangeCtrChanging(Binary value);
		partial void OnChangeCtrChanged();
		#endregion

		public POscSingleUserControl()
		{
			OnCreated();
		}

		/// <summary>
		/// UpdateCheck.Never: the key is not compared on update, because ChangeCtr carries the
		/// concurrency check.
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
					this.OnRecordIDChanging(value);
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					this.OnRecordIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				// An unchanged assignment is ignored, so no hooks or events fire for it.
				if ((this._ChangeCtr != value))
				{
					this.OnChangeCtrChanging(value);
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					this.OnChangeCtrChanged();
				}
			}
		}
		
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
				
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
				
		/// <summary>
		/// Raises only when at least one handler is attached; otherwise the call does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
