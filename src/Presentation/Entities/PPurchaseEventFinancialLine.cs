/*
 * Adds a reimbursed flag, mapped to a Bit NOT NULL column, to purchase event lines that take their
 * parent event link from PPurchaseEventLineBase. Freight and adjustment lines derive from this
 * class.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[Serializable]
	public class PPurchaseEventFinancialLine : PPurchaseEventLineBase
	{
		private bool _IsReimbursed;
		
		public PPurchaseEventFinancialLine()
		{
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Used by LinqToXXX")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "_DatabaseTimeStamp + 1", Justification = "Used by LinqToXXX.")]
		[Column(Storage="_IsReimbursed", DbType="Bit NOT NULL")]
		public bool IsReimbursed
		{
			get
			{
				return this._IsReimbursed;
			}
			set
			{
				// Equal values are skipped, so setting the flag to its current state raises no
				// events and records no change. The notification methods are inherited through
				// PPurchaseEventLineBase.
				if ((this._IsReimbursed != value))
				{
					this.SendPropertyChanging();
					this._IsReimbursed = value;
					this.SendPropertyChanged("IsReimbursed");
				}
			}
		}
	}
}
#pragma warning restore 1591
