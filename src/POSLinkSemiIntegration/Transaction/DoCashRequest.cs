/*
 * Builds the request body for a DoCash command and packs it into a frame. Callers set the public
 * properties, and each one shares a backing field with an internal lowercase twin that carries the
 * DataMember attribute, so the serializer sees only the internal names, in the Order 1 to 14
 * sequence. Transaction types are kept as strings and converted through Common on every get and
 * set. PackJson is the exit point: it hands the whole object to Tool.PackFrame when any member is
 * set, or null when none is.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using POSLinkCommon;
using System;
using POSLinkAdmin.Const;
using POSLinkAdmin.Util;
using POSLinkAdmin;
using POSLinkSemiIntegration.Util;

namespace POSLinkSemiIntegration.Transaction
{
	/// <summary>
	/// The auto dual interface exposes the public properties to COM clients; the internal
	/// properties stay out of that surface but are still what data contract serialization reads and
	/// writes.
	/// </summary>
	[DataContract]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("B8427F47-A1B7-4164-A894-3E1FB217D479")]
	[ComVisible(true)]
	public class DoCashRequest : Request
	{

		/// <summary>
		/// Holds the type in string form; TransactionType and transactionType both read and write
		/// this one field, so setting either one replaces the other.
		/// </summary>
		private string _transactionType;
		private AmountRequest _amountInformation;
		private TraceRequest _traceInformation;
		private CashierRequest _cashierInformation;
		private Restaurant _restaurant;
		private TransactionBehaviorRequest _transactionBehavior;
		private HostInformationRequest _hostInformation;
		private Original _original;
		private MultiMerchant _multiMerchant;
		private HostCredentialRequest _hostCredential;
		private TaxDetail[] _taxDetails;
		private SignatureRequest _signatureInformation;
		private HostTraceRequest _hostTraceInformation;
		private string _originalTransactionType;
		public TransactionType TransactionType
		{
			get => Common.ParseStringToTransactionType(_transactionType);
			set => _transactionType = Common.ParseTransactionTypeToString(value);
		}

		/// <summary>
		/// Returns null for an empty string so that EmitDefaultValue = false drops the member;
		/// without that mapping an empty string would still be written, because for a string only
		/// null counts as the default.
		/// </summary>
		[DataMember(Order = 1, EmitDefaultValue = false)]
		internal String transactionType { get => String.IsNullOrEmpty(_transactionType) ? null : _transactionType; set => _transactionType = value; }
		public AmountRequest AmountInformation
		{
			get => _amountInformation;
			set => _amountInformation = value;
		}

		[DataMember(Order = 2, EmitDefaultValue = false)]
		internal AmountRequest amountInformation { get => _amountInformation; set => _amountInformation = value; }
		public TraceRequest TraceInformation
		{
			get => _traceInformation;
			set => _traceInformation = value;
		}

		[DataMember(Order = 3, EmitDefaultValue = false)]
		internal TraceRequest traceInformation { get => _traceInformation; set => _traceInformation = value; }
		public CashierRequest CashierInformation
		{
			get => _cashierInformation;
			set => _cashierInformation = value;
		}

		[DataMember(Order = 4, EmitDefaultValue = false)]
		internal CashierRequest cashierInformation { get => _cashierInformation; set => _cashierInformation = value; }
		public Restaurant Restaurant
		{
			get => _restaurant;
			set => _restaurant = value;
		}

		[DataMember(Order = 5, EmitDefaultValue = false)]
		internal Restaurant restaurant { get => _restaurant; set => _restaurant = value; }
		public TransactionBehaviorRequest TransactionBehavior
		{
			get => _transactionBehavior;
			set => _transactionBehavior = value;
		}

		[DataMember(Order = 6, EmitDefaultValue = false)]
		internal TransactionBehaviorRequest transactionBehavior { get => _transactionBehavior; set => _transactionBehavior = value; }
		public HostInformationRequest HostInformation
		{
			get => _hostInformation;
			set => _hostInformation = value;
		}

		[DataMember(Order = 7, EmitDefaultValue = false)]
		internal HostInformationRequest hostInformation { get => _hostInformation; set => _hostInformation = value; }
		/// <summary>
		/// Marked obsolete for callers, yet the shared field is still serialized through original
		/// at Order 8, so a value set here still reaches the packed request.
		/// </summary>
		[Obsolete]
		public Original Original
		{
			get => _original;
			set => _original = value; 
		}

		[DataMember(Order = 8, EmitDefaultValue = false)]
		internal Original original { get => _original; set => _original = value; }
		public MultiMerchant MultiMerchant
		{
			get => _multiMerchant;
			set => _multiMerchant = value;
		}

		[DataMember(Order = 9, EmitDefaultValue = false)]
		internal MultiMerchant multiMerchant { get => _multiMerchant; set => _multiMerchant = value; }
		public HostCredentialRequest HostCredential
		{
			get => _hostCredential;
			set => _hostCredential = value;
		}

		[DataMember(Order = 10, EmitDefaultValue = false)]
		internal HostCredentialRequest hostCredential { get => _hostCredential; set => _hostCredential = value; }
		/// <summary>
		/// A null array is left out of the output, but an empty array is not null, so it is
		/// serialized and also makes PackJson pass the object instead of null.
		/// </summary>
		public TaxDetail[] TaxDetails
		{
			get => _taxDetails;
			set => _taxDetails = value;
		}

		[DataMember(Order = 11, EmitDefaultValue = false)]
		internal TaxDetail[] taxDetails { get => _taxDetails; set => _taxDetails = value; }
		public SignatureRequest SignatureInformation
		{
			get => _signatureInformation;
			set => _signatureInformation = value;
		}

		[DataMember(Order = 12, EmitDefaultValue = false)]
		internal SignatureRequest signatureInformation { get => _signatureInformation; set => _signatureInformation = value; }
		public HostTraceRequest HostTraceInformation
		{
			get => _hostTraceInformation;
			set => _hostTraceInformation = value;
		}

		[DataMember(Order = 13, EmitDefaultValue = false)]
		internal HostTraceRequest hostTraceInformation { get => _hostTraceInformation; set => _hostTraceInformation = value; }
		public TransactionType OriginalTransactionType
		{
			get => Common.ParseStringToTransactionType(_originalTransactionType);
			set => _originalTransactionType = Common.ParseTransactionTypeToString(value);
		}

		/// <summary>
		/// Same empty-to-null rule as transactionType, so an unset original type leaves no member
		/// in the output.
		/// </summary>
		[DataMember(Order = 14, EmitDefaultValue = false)]
		internal String originalTransactionType { get => String.IsNullOrEmpty(_originalTransactionType) ? null : _originalTransactionType; set => _originalTransactionType = value; }

		/// <summary>
		/// Each check tests the internal member that the serializer reads, and every branch makes
		/// the same call, so the order of the checks only decides how early the method returns. For
		/// example, a request with only CashierInformation set falls through the first three checks
		/// and packs this at the fourth; a fresh request with nothing set reaches the end and
		/// passes null as the body. An empty string in either type field counts as unset here,
		/// since its getter returns null.
		/// </summary>
		internal byte[] PackJson()
		{
			Tool tool = new Tool();
			if (transactionType != null) return tool.PackFrame(this, "DoCash");
			if (amountInformation is object) return tool.PackFrame(this, "DoCash");
			if (traceInformation != null) return tool.PackFrame(this, "DoCash");
			if (cashierInformation != null) return tool.PackFrame(this, "DoCash");
			if (restaurant != null) return tool.PackFrame(this, "DoCash");
			if (transactionBehavior != null) return tool.PackFrame(this, "DoCash");
			if (hostInformation != null) return tool.PackFrame(this, "DoCash");
			if (original != null) return tool.PackFrame(this, "DoCash");
			if (multiMerchant is object) return tool.PackFrame(this, "DoCash");
			if (hostCredential != null) return tool.PackFrame(this, "DoCash");
			if (taxDetails != null) return tool.PackFrame(this, "DoCash");
			if (signatureInformation != null) return tool.PackFrame(this, "DoCash");
			if (hostTraceInformation != null) return tool.PackFrame(this, "DoCash");
			if (originalTransactionType != null) return tool.PackFrame(this, "DoCash");
			return tool.PackFrame(null, "DoCash");
		}
	}
}
