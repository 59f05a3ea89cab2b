/*
 * Holds the response payloads for the local detail, local failed and local total reports, for
 * loyalty totals and for the SAF summary report as COM-visible data contracts read from JSON.
 * Every value lives in one private field that two properties reach: a public one for callers and
 * an internal lower-case one marked as a DataMember for the serializer. String members give the
 * serializer null in place of an empty string, so EmitDefaultValue = false leaves them out.
 * Enum-typed members keep their wire text and convert it through Common on each access. Each class
 * deriving from Response fills itself in UnPackJson: it takes the JSON part of a raw buffer,
 * deserializes a temporary instance, copies its members onto the current object and reports
 * success as a bool.
 */
using System;
using System.IO;
using POSLinkAdmin;
using POSLinkAdmin.Const;
using POSLinkAdmin.Util;
using POSLinkCommon;
using POSLinkSemiIntegration.Util;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

#pragma warning disable 0618

namespace POSLinkSemiIntegration.Report
{
	/// <summary>
	/// Describes one record from a local detail report: record counters plus host, amount, account,
	/// trace, cashier and other information groups, each held as its own response object.
	/// DataMember Order values start at 3 here and run to 26 without gaps.
	/// </summary>
	[DataContract]
	[ComVisible(true), Guid("584AA45F-DC97-4E03-ACBD-941A57D292D8"), ClassInterface(ClassInterfaceType.AutoDual)]
	public class LocalDetailReportResponse : Response
	{
		/// <summary>
		/// Backing field shared by TotalRecord and totalRecord, so a value set through either
		/// property is seen by both.
		/// </summary>
		private string _totalRecord;
		/// <summary>
		/// Returns the stored text unchanged, including an empty string, whereas the
		/// serializer-facing totalRecord turns an empty string into null.
		/// </summary>
		public string TotalRecord
		{
			get
			{
				return this._totalRecord;
			}
			set
			{
				this._totalRecord = value;
			}
		}
		/// <summary>
		/// Serializer view of the record total. Mapping empty to null lets EmitDefaultValue = false
		/// drop the member on output; for example TotalRecord = "" yields null here, and no
		/// totalRecord key is written. The setter stores whatever the JSON supplied, without
		/// checks.
		/// </summary>
		[DataMember(EmitDefaultValue = false, Order = 3)]
		internal string totalRecord
		{
			get
			{
				if (string.IsNullOrEmpty(this._totalRecord))
				{
					return null;
				}
				return this._totalRecord;
			}
			set
			{
				this._totalRecord = value;
			}
		}
		/// <summary>
		/// RecordNumber and recordNumber follow the same shared-field, empty-to-null pattern at
		/// Order 4.
		/// </summary>
		private string _recordNumber;
		public string RecordNumber
		{
			get
			{
				return this._recordNumber;
			}
			set
			{
				this._recordNumber = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 4)]
		internal string recordNumber
		{
			get
			{
				if (string.IsNullOrEmpty(this._recordNumber))
				{
					return null;
				}
				return this._recordNumber;
			}
			set
			{
				this._recordNumber = value;
			}
		}
		/// <summary>
		/// Reference-typed groups such as this one need no empty check: null is already their
		/// default, so EmitDefaultValue = false omits an unset group.
		/// </summary>
		private HostInformationResponse _hostInformation;
		public HostInformationResponse HostInformation
		{
			get
			{
				return this._hostInformation;
			}
			set
			{
				this._hostInformation = value;
			}
		}
		/// <summary>
		/// Returns the same reference as HostInformation, so the serializer and callers work on one
		/// object rather than two.
		/// </summary>
		[DataMember(EmitDefaultValue = false, Order = 5)]
		internal HostInformationResponse hostInformation
		{
			get
			{
				return this._hostInformation;
			}
			set
			{
				this._hostInformation = value;
			}
		}
		/// <summary>
		/// Kept in its wire form as text. The public EdcType parses this string through Common on
		/// every get and formats the enum back to text on every set. The internal edcType passes
		/// the raw string to and from the serializer without conversion.
		/// </summary>
		private string _edcType;
		public EdcType EdcType
		{
			get
			{
				return Common.ParseStringToEdcType(this._edcType);
			}
			set
			{
				this._edcType = Common.ParseEdcTypeToString(value);
			}
		}
		/// <summary>
		/// Deserialization writes the JSON text straight into _edcType; no parsing happens until
		/// the public EdcType getter runs.
		/// </summary>
		[DataMember(EmitDefaultValue = false, Order = 6)]
		internal string edcType
		{
			get
			{
				if (string.IsNullOrEmpty(this._edcType))
				{
					return null;
				}
				return this._edcType;

			}
			set
			{
				this._edcType = value;
			}
		}
		/// <summary>
		/// Stored and converted the same way as the EDC type, using the transaction-type helpers in
		/// Common.
		/// </summary>
		private string _transactionType;
		public TransactionType TransactionType
		{
			get
			{
				return Common.ParseStringToTransactionType(this._transactionType);
			}
			set
			{
				this._transactionType = Common.ParseTransactionTypeToString(value);
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 7)]
		internal string transactionType
		{
			get
			{
				if (string.IsNullOrEmpty(this._transactionType))
				{
					return null;
				}
				return this._transactionType;

			}
			set
			{
				this._transactionType = value;
			}
		}
		/// <summary>
		/// Uses the same TransactionType conversion as TransactionType, on a separate field at
		/// Order 8.
		/// </summary>
		private string _originalTransactionType;
		public TransactionType OriginalTransactionType
		{
			get
			{
				return Common.ParseStringToTransactionType(this._originalTransactionType);
			}
			set
			{
				this._originalTransactionType = Common.ParseTransactionTypeToString(value);
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 8)]
		internal string originalTransactionType
		{
			get
			{
				if (string.IsNullOrEmpty(this._originalTransactionType))
				{
					return null;
				}
				return this._originalTransactionType;

			}
			set
			{
				this._originalTransactionType = value;
			}
		}
		private AmountResponse _amountInformation;
		public AmountResponse AmountInformation
		{
			get
			{
				return this._amountInformation;
			}
			set
			{
				this._amountInformation = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 9)]
		internal AmountResponse amountInformation
		{
			get
			{
				return this._amountInformation;
			}
			set
			{
				this._amountInformation = value;
			}
		}
		private AccountResponse _accountInformation;
		public AccountResponse AccountInformation
		{
			get
			{
				return this._accountInformation;
			}
			set
			{
				this._accountInformation = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 10)]
		internal AccountResponse accountInformation
		{
			get
			{
				return this._accountInformation;
			}
			set
			{
				this._accountInformation = value;
			}
		}
		private TraceResponse _traceInformation;
		public TraceResponse TraceInformation
		{
			get
			{
				return this._traceInformation;
			}
			set
			{
				this._traceInformation = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 11)]
		internal TraceResponse traceInformation
		{
			get
			{
				return this._traceInformation;
			}
			set
			{
				this._traceInformation = value;
			}
		}
		private CashierResponse _cashierInformation;
		public CashierResponse CashierInformation
		{
			get
			{
				return this._cashierInformation;
			}
			set
			{
				this._cashierInformation = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 12)]
		internal CashierResponse cashierInformation
		{
			get
			{
				return this._cashierInformation;
			}
			set
			{
				this._cashierInformation = value;
			}
		}
		private CommercialResponse _commercialInformation;
		public CommercialResponse CommercialInformation
		{
			get
			{
				return this._commercialInformation;
			}
			set
			{
				this._commercialInformation = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 13)]
		internal CommercialResponse commercialInformation
		{
			get
			{
				return this._commercialInformation;
			}
			set
			{
				this._commercialInformation = value;
			}
		}
		private Restaurant _restaurant;
		public Restaurant Restaurant
		{
			get
			{
				return this._restaurant;
			}
			set
			{
				this._restaurant = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 14)]
		internal Restaurant restaurant
		{
			get
			{
				return this._restaurant;
			}
			set
			{
				this._restaurant = value;
			}
		}
		/// <summary>
		/// Marked Obsolete for callers, yet still a data member at Order 15 and still copied by
		/// UnPackJson. The suppression of warning 0618 after the using directives stays in force to
		/// the end of the file, so those internal uses raise no warning.
		/// </summary>
		private ReportTransactionInformation _reportTransactionInformation;
		[Obsolete]
		public ReportTransactionInformation ReportTransactionInformation
		{
			get
			{
				return this._reportTransactionInformation;
			}
			set
			{
				this._reportTransactionInformation = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 15)]
		internal ReportTransactionInformation reportTransactionInformation
		{
			get
			{
				return this._reportTransactionInformation;
			}
			set
			{
				this._reportTransactionInformation = value;
			}
		}
		/// <summary>
		/// Obsolete in the same way as ReportTransactionInformation, and still read and written at
		/// Order 16.
		/// </summary>
		private CardInformation _cardInformation;
		[Obsolete]
		public CardInformation CardInformation
		{
			get
			{
				return this._cardInformation;
			}
			set
			{
				this._cardInformation = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 16)]
		internal CardInformation cardInformation
		{
			get
			{
				return this._cardInformation;
			}
			set
			{
				this._cardInformation = value;
			}
		}
		private MultiMerchant _multiMerchant;
		public MultiMerchant MultiMerchant
		{
			get
			{
				return this._multiMerchant;
			}
			set
			{
				this._multiMerchant = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 17)]
		internal MultiMerchant multiMerchant
		{
			get
			{
				return this._multiMerchant;
			}
			set
			{
				this._multiMerchant = value;
			}
		}
		private ReportEmvTag _reportEmvTag;
		public ReportEmvTag ReportEmvTag
		{
			get
			{
				return this._reportEmvTag;
			}
			set
			{
				this._reportEmvTag = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 18)]
		internal ReportEmvTag reportEmvTag
		{
			get
			{
				return this._reportEmvTag;
			}
			set
			{
				this._reportEmvTag = value;
			}
		}
		private FleetCardResponse _fleetCard;
		public FleetCardResponse FleetCard
		{
			get
			{
				return this._fleetCard;
			}
			set
			{
				this._fleetCard = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 19)]
		internal FleetCardResponse fleetCard
		{
			get
			{
				return this._fleetCard;
			}
			set
			{
				this._fleetCard = value;
			}
		}
		private TorResponse _torInformation;
		public TorResponse TorInformation
		{
			get
			{
				return this._torInformation;
			}
			set
			{
				this._torInformation = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 20)]
		internal TorResponse torInformation
		{
			get
			{
				return this._torInformation;
			}
			set
			{
				this._torInformation = value;
			}
		}
		private HostTraceResponse _hostTraceInformation;
		public HostTraceResponse HostTraceInformation
		{
			get
			{
				return this._hostTraceInformation;
			}
			set
			{
				this._hostTraceInformation = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 21)]
		internal HostTraceResponse hostTraceInformation
		{
			get
			{
				return this._hostTraceInformation;
			}
			set
			{
				this._hostTraceInformation = value;
			}
		}
		private TransactionBehaviorResponse _transactionBehavior;
		public TransactionBehaviorResponse TransactionBehavior
		{
			get
			{
				return this._transactionBehavior;
			}
			set
			{
				this._transactionBehavior = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 22)]
		internal TransactionBehaviorResponse transactionBehavior
		{
			get
			{
				return this._transactionBehavior;
			}
			set
			{
				this._transactionBehavior = value;
			}
		}
		private FpsResponse _fpsInformation;
		public FpsResponse FpsInformation
		{
			get
			{
				return this._fpsInformation;
			}
			set
			{
				this._fpsInformation = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 23)]
		internal FpsResponse fpsInformation
		{
			get
			{
				return this._fpsInformation;
			}
			set
			{
				this._fpsInformation = value;
			}
		}
		/// <summary>
		/// Payload text is kept as a plain string, with the same empty-to-null rule on its
		/// serializer property at Order 24.
		/// </summary>
		private string _payloadData;
		public string PayloadData
		{
			get
			{
				return this._payloadData;
			}
			set
			{
				this._payloadData = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 24)]
		internal string payloadData
		{
			get
			{
				if (string.IsNullOrEmpty(this._payloadData))
				{
					return null;
				}
				return this._payloadData;

			}
			set
			{
				this._payloadData = value;
			}
		}
		private QuasiCashPurchaseInformationResponse _quasiCashPurchaseInformation;
		public QuasiCashPurchaseInformationResponse QuasiCashPurchaseInformation
		{
			get
			{
				return this._quasiCashPurchaseInformation;
			}
			set
			{
				this._quasiCashPurchaseInformation = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 25)]
		internal QuasiCashPurchaseInformationResponse quasiCashPurchaseInformation
		{
			get
			{
				return this._quasiCashPurchaseInformation;
			}
			set
			{
				this._quasiCashPurchaseInformation = value;
			}
		}
		private DynamicCurrencyConversion _dynamicCurrencyConversion;
		public DynamicCurrencyConversion DynamicCurrencyConversion
		{
			get
			{
				return this._dynamicCurrencyConversion;
			}
			set
			{
				this._dynamicCurrencyConversion = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 26)]
		internal DynamicCurrencyConversion dynamicCurrencyConversion
		{
			get
			{
				return this._dynamicCurrencyConversion;
			}
			set
			{
				this._dynamicCurrencyConversion = value;
			}
		}
		/// <summary>
		/// Fills this instance from a raw response buffer. Returns true once every member has been
		/// copied, and false if anything in the try block throws.
		/// </summary>
		internal bool UnPackJson(byte[] buffer)
		{
			try
			{
				Tool tool = new Tool();
				// A new serializer is built on each call, for this exact type and with the
				// settings that Tool returns.
				System.Runtime.Serialization.Json.DataContractJsonSerializer serializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(LocalDetailReportResponse), tool.GetJsonSerializerSettings());
				// The serializer reads the bytes that JsonResponseMainModule.GetProperty returns
				// for this buffer, not the buffer itself.
				MemoryStream stream = new MemoryStream(JsonResponseMainModule.GetProperty(buffer));
				// DataContractJsonSerializer builds a new object instead of filling this one,
				// hence the temporary response. If ReadObject yields another type, the as cast
				// gives null and the next line throws a NullReferenceException, which the catch
				// turns into false.
				LocalDetailReportResponse response = serializer.ReadObject(stream) as LocalDetailReportResponse;
				// The response code and message are set through base before the class's own
				// members, so they are the first values to change.
				base.ResponseCode = response.ResponseCode;
				base.ResponseMessage = response.ResponseMessage;
				this.TotalRecord = response.TotalRecord;
				this.RecordNumber = response.RecordNumber;
				this.HostInformation = response.HostInformation;
				// Enum-typed members are copied through the public properties. The temporary's
				// string is parsed to an EdcType and formatted back, so the stored text is what
				// ParseEdcTypeToString produces for that value, not necessarily the exact JSON
				// text.
				this.EdcType = response.EdcType;
				this.TransactionType = response.TransactionType;
				this.OriginalTransactionType = response.OriginalTransactionType;
				this.AmountInformation = response.AmountInformation;
				this.AccountInformation = response.AccountInformation;
				this.TraceInformation = response.TraceInformation;
				this.CashierInformation = response.CashierInformation;
				this.CommercialInformation = response.CommercialInformation;
				this.Restaurant = response.Restaurant;
				// Obsolete members are copied like the rest, so the data they hold reaches the
				// caller.
				this.ReportTransactionInformation = response.ReportTransactionInformation;
				this.CardInformation = response.CardInformation;
				this.MultiMerchant = response.MultiMerchant;
				this.ReportEmvTag = response.ReportEmvTag;
				this.FleetCard = response.FleetCard;
				this.TorInformation = response.TorInformation;
				this.HostTraceInformation = response.HostTraceInformation;
				this.TransactionBehavior = response.TransactionBehavior;
				this.FpsInformation = response.FpsInformation;
				this.PayloadData = response.PayloadData;
				this.QuasiCashPurchaseInformation = response.QuasiCashPurchaseInformation;
				this.DynamicCurrencyConversion = response.DynamicCurrencyConversion;
			}
			catch (Exception)
			{
				// Every exception is swallowed, and only the false result reports it. Members
				// assigned before the exception keep their new values, so a false result can leave
				// the object partly updated.
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Carries a record from the local failed report: host, EDC type, transaction type, amount,
	/// account and trace data. It has its own Order numbering, again starting at 3 and running to
	/// 8.
	/// </summary>
	[DataContract]
	[ComVisible(true), Guid("29213723-80F8-4776-A63C-EF07EA9FB839"), ClassInterface(ClassInterfaceType.AutoDual)]
	public class LocalFailedReportResponse : Response
	{
		private HostInformationResponse _hostInformation;
		public HostInformationResponse HostInformation
		{
			get
			{
				return this._hostInformation;
			}
			set
			{
				this._hostInformation = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 3)]
		internal HostInformationResponse hostInformation
		{
			get
			{
				return this._hostInformation;
			}
			set
			{
				this._hostInformation = value;
			}
		}
		/// <summary>
		/// Same text storage and Common conversion as the detail report's EDC type, here at Order
		/// 4.
		/// </summary>
		private string _edcType;
		public EdcType EdcType
		{
			get
			{
				return Common.ParseStringToEdcType(this._edcType);
			}
			set
			{
				this._edcType = Common.ParseEdcTypeToString(value);
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 4)]
		internal string edcType
		{
			get
			{
				if (string.IsNullOrEmpty(this._edcType))
				{
					return null;
				}
				return this._edcType;

			}
			set
			{
				this._edcType = value;
			}
		}
		private string _transactionType;
		public TransactionType TransactionType
		{
			get
			{
				return Common.ParseStringToTransactionType(this._transactionType);
			}
			set
			{
				this._transactionType = Common.ParseTransactionTypeToString(value);
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 5)]
		internal string transactionType
		{
			get
			{
				if (string.IsNullOrEmpty(this._transactionType))
				{
					return null;
				}
				return this._transactionType;

			}
			set
			{
				this._transactionType = value;
			}
		}
		private AmountResponse _amountInformation;
		public AmountResponse AmountInformation
		{
			get
			{
				return this._amountInformation;
			}
			set
			{
				this._amountInformation = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 6)]
		internal AmountResponse amountInformation
		{
			get
			{
				return this._amountInformation;
			}
			set
			{
				this._amountInformation = value;
			}
		}
		private AccountResponse _accountInformation;
		public AccountResponse AccountInformation
		{
			get
			{
				return this._accountInformation;
			}
			set
			{
				this._accountInformation = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 7)]
		internal AccountResponse accountInformation
		{
			get
			{
				return this._accountInformation;
			}
			set
			{
				this._accountInformation = value;
			}
		}
		private TraceResponse _traceInformation;
		public TraceResponse TraceInformation
		{
			get
			{
				return this._traceInformation;
			}
			set
			{
				this._traceInformation = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 8)]
		internal TraceResponse traceInformation
		{
			get
			{
				return this._traceInformation;
			}
			set
			{
				this._traceInformation = value;
			}
		}
		/// <summary>
		/// Same steps as the detail report's UnPackJson, for this type. After the response code and
		/// message it copies six members.
		/// </summary>
		internal bool UnPackJson(byte[] buffer)
		{
			try
			{
				Tool tool = new Tool();
				System.Runtime.Serialization.Json.DataContractJsonSerializer serializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(LocalFailedReportResponse), tool.GetJsonSerializerSettings());
				MemoryStream stream = new MemoryStream(JsonResponseMainModule.GetProperty(buffer));
				// A null from the as cast makes the following assignment throw, and the method
				// returns false.
				LocalFailedReportResponse response = serializer.ReadObject(stream) as LocalFailedReportResponse;
				base.ResponseCode = response.ResponseCode;
				base.ResponseMessage = response.ResponseMessage;
				this.HostInformation = response.HostInformation;
				// EdcType and TransactionType pass through parse and format, as in the detail
				// report, so their stored text is normalised by Common.
				this.EdcType = response.EdcType;
				this.TransactionType = response.TransactionType;
				this.AmountInformation = response.AmountInformation;
				this.AccountInformation = response.AccountInformation;
				this.TraceInformation = response.TraceInformation;
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Carries the result of a local total report: the EDC type, a Totals object and a
	/// transaction-totals string, at Orders 3 to 5.
	/// </summary>
	[DataContract]
	[ComVisible(true), Guid("238D8FFF-3168-4935-831E-A05F7C2394F7"), ClassInterface(ClassInterfaceType.AutoDual)]
	public class LocalTotalReportResponse : Response
	{
		private string _edcType;
		public EdcType EdcType
		{
			get
			{
				return Common.ParseStringToEdcType(this._edcType);
			}
			set
			{
				this._edcType = Common.ParseEdcTypeToString(value);
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 3)]
		internal string edcType
		{
			get
			{
				if (string.IsNullOrEmpty(this._edcType))
				{
					return null;
				}
				return this._edcType;

			}
			set
			{
				this._edcType = value;
			}
		}
		/// <summary>
		/// Totals is deserialized as a nested contract at Order 4 and omitted on output when null.
		/// </summary>
		private Totals _totals;
		public Totals Totals
		{
			get
			{
				return this._totals;
			}
			set
			{
				this._totals = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 4)]
		internal Totals totals
		{
			get
			{
				return this._totals;
			}
			set
			{
				this._totals = value;
			}
		}
	
		/// <summary>
		/// Transaction totals stay as one unparsed string; its serializer view turns an empty
		/// string into null.
		/// </summary>
		private string _transactionTotals;
		public string TransactionTotals
		{
			get
			{
				return this._transactionTotals;
			}
			set
			{
				this._transactionTotals = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 5)]
		internal string transactionTotals
		{
			get
			{
				if (string.IsNullOrEmpty(this._transactionTotals))
				{
					return null;
				}
				return this._transactionTotals;

			}
			set
			{
				this._transactionTotals = value;
			}
		}
		/// <summary>
		/// Deserializes a temporary LocalTotalReportResponse from the extracted JSON, then copies
		/// the code, the message and the three members. Any exception gives false.
		/// </summary>
		internal bool UnPackJson(byte[] buffer)
		{
			try
			{
				Tool tool = new Tool();
				System.Runtime.Serialization.Json.DataContractJsonSerializer serializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(LocalTotalReportResponse), tool.GetJsonSerializerSettings());
				MemoryStream stream = new MemoryStream(JsonResponseMainModule.GetProperty(buffer));
				LocalTotalReportResponse response = serializer.ReadObject(stream) as LocalTotalReportResponse;
				base.ResponseCode = response.ResponseCode;
				base.ResponseMessage = response.ResponseMessage;
				this.EdcType = response.EdcType;
				this.Totals = response.Totals;
				this.TransactionTotals = response.TransactionTotals;
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Count and amount pairs for loyalty redeem, issue, add, return, forced, activate and
	/// deactivate activity. It does not derive from Response and has no UnPackJson, so its values
	/// come from the serializer when it is read as part of another contract, or from direct
	/// property sets. Its Order numbering starts at 1.
	/// </summary>
	[DataContract]
	[ComVisible(true), Guid("FFF1FF23-DA3F-4FCA-B5DF-58E1C9C4A3FC"), ClassInterface(ClassInterfaceType.AutoDual)]
	public class LoyaltyTotals
	{
		/// <summary>
		/// Counts and amounts are strings throughout this class; no member checks them or parses
		/// them as numbers.
		/// </summary>
		private string _redeemCount;
		public string RedeemCount
		{
			get
			{
				return this._redeemCount;
			}
			set
			{
				this._redeemCount = value;
			}
		}
		/// <summary>
		/// Empty-to-null lets EmitDefaultValue = false skip an unset count. All fourteen serializer
		/// properties in this class follow this rule, at Orders 1 to 14.
		/// </summary>
		[DataMember(EmitDefaultValue = false, Order = 1)]
		internal string redeemCount
		{
			get
			{
				if (string.IsNullOrEmpty(this._redeemCount))
				{
					return null;
				}
				return this._redeemCount;
			}
			set
			{
				this._redeemCount = value;
			}
		}
		private string _redeemAmount;
		public string RedeemAmount
		{
			get
			{
				return this._redeemAmount;
			}
			set
			{
				this._redeemAmount = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 2)]
		internal string redeemAmount
		{
			get
			{
				if (string.IsNullOrEmpty(this._redeemAmount))
				{
					return null;
				}
				return this._redeemAmount;
			}
			set
			{
				this._redeemAmount = value;
			}
		}
		private string _issueCount;
		public string IssueCount
		{
			get
			{
				return this._issueCount;
			}
			set
			{
				this._issueCount = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 3)]
		internal string issueCount
		{
			get
			{
				if (string.IsNullOrEmpty(this._issueCount))
				{
					return null;
				}
				return this._issueCount;
			}
			set
			{
				this._issueCount = value;
			}
		}
		private string _issueAmount;
		public string IssueAmount
		{
			get
			{
				return this._issueAmount;
			}
			set
			{
				this._issueAmount = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 4)]
		internal string issueAmount
		{
			get
			{
				if (string.IsNullOrEmpty(this._issueAmount))
				{
					return null;
				}
				return this._issueAmount;
			}
			set
			{
				this._issueAmount = value;
			}
		}
		private string _addCount;
		public string AddCount
		{
			get
			{
				return this._addCount;
			}
			set
			{
				this._addCount = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 5)]
		internal string addCount
		{
			get
			{
				if (string.IsNullOrEmpty(this._addCount))
				{
					return null;
				}
				return this._addCount;
			}
			set
			{
				this._addCount = value;
			}
		}
		private string _addAmount;
		public string AddAmount
		{
			get
			{
				return this._addAmount;
			}
			set
			{
				this._addAmount = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 6)]
		internal string addAmount
		{
			get
			{
				if (string.IsNullOrEmpty(this._addAmount))
				{
					return null;
				}
				return this._addAmount;
			}
			set
			{
				this._addAmount = value;
			}
		}
		private string _returnCount;
		public string ReturnCount
		{
			get
			{
				return this._returnCount;
			}
			set
			{
				this._returnCount = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 7)]
		internal string returnCount
		{
			get
			{
				if (string.IsNullOrEmpty(this._returnCount))
				{
					return null;
				}
				return this._returnCount;
			}
			set
			{
				this._returnCount = value;
			}
		}
		private string _returnAmount;
		public string ReturnAmount
		{
			get
			{
				return this._returnAmount;
			}
			set
			{
				this._returnAmount = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 8)]
		internal string returnAmount
		{
			get
			{
				if (string.IsNullOrEmpty(this._returnAmount))
				{
					return null;
				}
				return this._returnAmount;
			}
			set
			{
				this._returnAmount = value;
			}
		}
		private string _forcedCount;
		public string ForcedCount
		{
			get
			{
				return this._forcedCount;
			}
			set
			{
				this._forcedCount = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 9)]
		internal string forcedCount
		{
			get
			{
				if (string.IsNullOrEmpty(this._forcedCount))
				{
					return null;
				}
				return this._forcedCount;
			}
			set
			{
				this._forcedCount = value;
			}
		}
		private string _forcedAmount;
		public string ForcedAmount
		{
			get
			{
				return this._forcedAmount;
			}
			set
			{
				this._forcedAmount = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 10)]
		internal string forcedAmount
		{
			get
			{
				if (string.IsNullOrEmpty(this._forcedAmount))
				{
					return null;
				}
				return this._forcedAmount;
			}
			set
			{
				this._forcedAmount = value;
			}
		}
		private string _activateCount;
		public string ActivateCount
		{
			get
			{
				return this._activateCount;
			}
			set
			{
				this._activateCount = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 11)]
		internal string activateCount
		{
			get
			{
				if (string.IsNullOrEmpty(this._activateCount))
				{
					return null;
				}
				return this._activateCount;
			}
			set
			{
				this._activateCount = value;
			}
		}
		private string _activateAmount;
		public string ActivateAmount
		{
			get
			{
				return this._activateAmount;
			}
			set
			{
				this._activateAmount = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 12)]
		internal string activateAmount
		{
			get
			{
				if (string.IsNullOrEmpty(this._activateAmount))
				{
					return null;
				}
				return this._activateAmount;
			}
			set
			{
				this._activateAmount = value;
			}
		}
		private string _deactivateCount;
		public string DeactivateCount
		{
			get
			{
				return this._deactivateCount;
			}
			set
			{
				this._deactivateCount = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 13)]
		internal string deactivateCount
		{
			get
			{
				if (string.IsNullOrEmpty(this._deactivateCount))
				{
					return null;
				}
				return this._deactivateCount;
			}
			set
			{
				this._deactivateCount = value;
			}
		}
		private string _deactivateAmount;
		public string DeactivateAmount
		{
			get
			{
				return this._deactivateAmount;
			}
			set
			{
				this._deactivateAmount = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 14)]
		internal string deactivateAmount
		{
			get
			{
				if (string.IsNullOrEmpty(this._deactivateAmount))
				{
					return null;
				}
				return this._deactivateAmount;
			}
			set
			{
				this._deactivateAmount = value;
			}
		}
	}

	/// <summary>
	/// Carries the SAF summary report: a card total count group and a card total amount group, at
	/// Orders 3 and 4.
	/// </summary>
	[DataContract]
	[ComVisible(true), Guid("078EA411-181D-43E3-B9CE-F395D54DBDCD"), ClassInterface(ClassInterfaceType.AutoDual)]
	public class SafSummaryReportResponse : Response
	{
		/// <summary>
		/// Both groups are reference types, so an unset group stays null and is left out on output.
		/// </summary>
		private CardTotalCount _cardTotalCount;
		public CardTotalCount CardTotalCount
		{
			get
			{
				return this._cardTotalCount;
			}
			set
			{
				this._cardTotalCount = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 3)]
		internal CardTotalCount cardTotalCount
		{
			get
			{
				return this._cardTotalCount;
			}
			set
			{
				this._cardTotalCount = value;
			}
		}
		private CardTotalAmount _cardTotalAmount;
		public CardTotalAmount CardTotalAmount
		{
			get
			{
				return this._cardTotalAmount;
			}
			set
			{
				this._cardTotalAmount = value;
			}
		}
		[DataMember(EmitDefaultValue = false, Order = 4)]
		internal CardTotalAmount cardTotalAmount
		{
			get
			{
				return this._cardTotalAmount;
			}
			set
			{
				this._cardTotalAmount = value;
			}
		}
		/// <summary>
		/// Same unpacking steps as the other reports. After the code and message, only the two card
		/// total groups are copied.
		/// </summary>
		internal bool UnPackJson(byte[] buffer)
		{
			try
			{
				Tool tool = new Tool();
				System.Runtime.Serialization.Json.DataContractJsonSerializer serializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(SafSummaryReportResponse), tool.GetJsonSerializerSettings());
				MemoryStream stream = new MemoryStream(JsonResponseMainModule.GetProperty(buffer));
				// As in the other classes, a null from the cast ends in the catch and a false
				// result.
				SafSummaryReportResponse response = serializer.ReadObject(stream) as SafSummaryReportResponse;
				base.ResponseCode = response.ResponseCode;
				base.ResponseMessage = response.ResponseMessage;
				this.CardTotalCount = response.CardTotalCount;
				this.CardTotalAmount = response.CardTotalAmount;
			}
			catch (Exception)
			{
				// As elsewhere, false is the only sign of failure; the exception itself is
				// discarded.
				return false;
			}
			return true;
		}
	}
}
