/*
 * Maps the ReportBatch table: an identity key, a rowversion column, a required batch name, and the
 * set of PReportBatchLine rows whose BatchId points to it. Property setters raise PropertyChanging
 * before and PropertyChanged after each real change, for listeners such as LINQ to SQL change
 * tracking; setting an equal value raises nothing. Adding or removing a line through
 * ReportBatchLine runs the attach or detach callback, which sets or clears that line's ReportBatch
 * back-reference. The two events keep their handlers in non-serialized fields and add or remove
 * subscribers with a lock-free compare-and-swap loop.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Threading;

	[Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ReportBatch")]
	public class PReportBatch : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _RecordID;

		private Binary _ChangeCtr;

		private string _BatchName;

		private EntitySet<PReportBatchLine> _ReportBatchLine;

		/// <summary>
		/// Excluded from serialization, so a deserialized batch starts with no subscribers; the
		/// Send methods check for null before invoking.
		/// </summary>
		[NonSerialized]
		private PropertyChangingEventHandler propertyChangingHandler;

		[NonSerialized]
		private PropertyChangedEventHandler propertyChangedHandler;

		public PReportBatch()
		{
			this._ReportBatchLine = new EntitySet<PReportBatchLine>(new Action<PReportBatchLine>(this.attach_ReportBatchLine), new Action<PReportBatchLine>(this.detach_ReportBatchLine));
		}

		/// <summary>
		/// Generated by the database and read back on insert, so a new batch holds 0 until its
		/// insert is submitted. UpdateCheck.Never keeps it out of conflict checks.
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
		/// The rowversion changes on every update and is read back after each insert and update.
		/// Because IsVersion is set, LINQ to SQL compares this column alone to detect conflicting
		/// edits, which is why the other columns use UpdateCheck.Never.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		/// CanBeNull=false matches the NOT NULL column. The setter does no length or null check, so
		/// the 255-character and non-null limits apply only when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BatchName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string BatchName
		{
			get
			{
				return this._BatchName;
			}
			set
			{
				if ((this._BatchName != value))
				{
					this.SendPropertyChanging();
					this._BatchName = value;
					this.SendPropertyChanged("BatchName");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ReportBatchLine_ReportBatch", Storage="_ReportBatchLine", ThisKey="RecordID", OtherKey="BatchId", DeleteRule="NO ACTION")]
		public EntitySet<PReportBatchLine> ReportBatchLine
		{
			get
			{
				return this._ReportBatchLine;
			}
			set
			{
				// Assign replaces the set's contents, so detach runs for lines that leave and
				// attach for lines that arrive.
				this._ReportBatchLine.Assign(value);
			}
		}

		public event PropertyChangingEventHandler PropertyChanging
		{
			add
			{
				PropertyChangingEventHandler handler = this.propertyChangingHandler;
				PropertyChangingEventHandler comparand;
				do
				{
					comparand = handler;
					PropertyChangingEventHandler handler3 = (PropertyChangingEventHandler)Delegate.Combine(comparand, value);
					// If another thread changed the handler between the read and this swap,
					// CompareExchange returns that newer delegate, which differs from comparand,
					// and the loop retries with it. So two threads subscribing at once both end up
					// in the combined delegate.
					handler = Interlocked.CompareExchange<PropertyChangingEventHandler>(ref this.propertyChangingHandler, handler3, comparand);
				}
				while (handler != comparand);
			}
			remove
			{
				PropertyChangingEventHandler handler = this.propertyChangingHandler;
				PropertyChangingEventHandler comparand;
				do
				{
					comparand = handler;
					// Delegate.Remove takes out the last matching subscription. If value was never
					// added, the delegate is unchanged and the swap still succeeds on the first
					// pass.
					PropertyChangingEventHandler handler3 = (PropertyChangingEventHandler)Delegate.Remove(comparand, value);
					handler = Interlocked.CompareExchange<PropertyChangingEventHandler>(ref this.propertyChangingHandler, handler3, comparand);
				}
				while (handler != comparand);
			}
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				PropertyChangedEventHandler handler = this.propertyChangedHandler;
				PropertyChangedEventHandler comparand;
				do
				{
					comparand = handler;
					PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
					handler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChangedHandler, handler3, comparand);
				}
				while (handler != comparand);
			}
			remove
			{
				PropertyChangedEventHandler handler = this.propertyChangedHandler;
				PropertyChangedEventHandler comparand;
				do
				{
					comparand = handler;
					PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
					handler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChangedHandler, handler3, comparand);
				}
				while (handler != comparand);
			}
		}

		protected virtual void SendPropertyChanging()
		{
			// Copied into a local so that a subscriber removed on another thread between the null
			// check and the call cannot leave a null delegate to invoke.
			PropertyChangingEventHandler handler = this.propertyChangingHandler;
			if ((handler != null))
			{
				// Every change notification shares one static args instance with an empty property
				// name, so listeners learn only that the object is changing, not which property.
				handler(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			PropertyChangedEventHandler handler = this.propertyChangedHandler;
			if ((handler != null))
			{
				// Unlike the changing notification, this one carries the name of the property that
				// changed.
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void attach_ReportBatchLine(PReportBatchLine entity)
		{
			this.SendPropertyChanging();
			// Raises this batch's PropertyChanging first, then sets the added line's ReportBatch
			// to this batch.
			entity.ReportBatch = this;
		}

		private void detach_ReportBatchLine(PReportBatchLine entity)
		{
			this.SendPropertyChanging();
			entity.ReportBatch = null;
		}

		/// <summary>
		/// One shared instance reused by SendPropertyChanging, since its empty property name never
		/// varies.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
#pragma warning restore 1591
