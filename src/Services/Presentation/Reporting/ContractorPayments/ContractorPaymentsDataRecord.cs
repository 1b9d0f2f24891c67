/*
 * Bundles the parts of one contractor payments report: a supplier, payer, software and total
 * record plus a list of payee records. The constructor creates every part and there are no
 * setters, so callers fill the same instances in place.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.ContractorPayments
{
	using System.Collections.Generic;

	internal class ContractorPaymentsDataRecord
	{
		internal const int RecordLength = 704;
		private SupplierDataRecord _supplierData;
		private PayerDataRecord _payerData;
		private SoftwareDataRecord _softwareData;
		private IList<PayeeDataRecord> _payeeData;
		private TotalDataRecord _totalData;

		public ContractorPaymentsDataRecord()
		{
			_supplierData = new SupplierDataRecord();
			_payerData = new PayerDataRecord();
			_softwareData = new SoftwareDataRecord();
			// Starts empty. PayeeData returns this same list, so payees added through it become
			// part of this record.
			_payeeData = new List<PayeeDataRecord>();
			_totalData = new TotalDataRecord();
		}

		public SupplierDataRecord SupplierData
		{
			get
			{
				return _supplierData;
			}
		}

		public PayerDataRecord PayerData
		{
			get
			{
				return _payerData;
			}
		}

		public SoftwareDataRecord SoftwareData
		{
			get
			{
				return _softwareData;
			}
		}

		public IList<PayeeDataRecord> PayeeData
		{
			get
			{
				return _payeeData;
			}
		}

		public TotalDataRecord TotalData
		{
			get
			{
				return _totalData;
			}
		}
	}
}
