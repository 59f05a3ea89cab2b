/*
 * Holds twenty on/off prompt flags that a request can carry, each kept as its own bool field
 * rather than packed into bits. Every flag has a public property for callers and an internal
 * lowercase property over the same field, which the data contract serializer uses, with Order 1 to
 * 20 fixing member order. Because EmitDefaultValue is false on each flag, a false flag is left out
 * of the output and only flags set to true are written.
 */
using POSLinkCommon;
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace POSLinkSemiIntegration.Util
{
	/// <summary>
	/// COM clients reach the flags through the public properties via the auto dual interface; the
	/// internal twins are not part of that surface but supply the names that appear in serialized
	/// data.
	/// </summary>
	[DataContract]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("3B75149F-FE54-42FC-9D2C-D71AF4FB7B57")]
	[ComVisible(true)]
	public class TransactionPromptBitmap
	{
		/// <summary>
		/// All fields start false, so a new instance serializes with no flag members at all; a
		/// caller has to set a flag to true for it to appear.
		/// </summary>
		private bool _confirmTotalAmount;
		private bool _confirmSurchargeAmount;
		private bool _confirmVoidTransaction;
		private bool _avsAddress;
		private bool _avsZip;
		private bool _tax;
		private bool _cvv;
		private bool _cashback;
		private bool _clerkOrServerId;
		private bool _orderNumberOrPoNumber;
		private bool _invoiceNumber;
		private bool _debitAccount;
		private bool _giftCvdOrPin;
		private bool _giftTenderType;
		private bool _giftSaleMode;
		private bool _shiftId;
		private bool _tableNumber;
		private bool _guestNumber;
		private bool _expiryDatePrompt;
		private bool _motoType;

		public bool ConfirmTotalAmount
		{
			get => _confirmTotalAmount;
			set => _confirmTotalAmount = value;
		}

		/// <summary>
		/// Leaving this flag untouched and setting it to false give the same output, since the
		/// default is omitted; a receiver cannot tell the two apart from the serialized form.
		/// </summary>
		[DataMember(Order = 1, EmitDefaultValue = false)]
		internal bool confirmTotalAmount { get => _confirmTotalAmount; set => _confirmTotalAmount = value; }

		/// <summary>
		/// On deserialization the serializer writes the flag through confirmSurchargeAmount, so a
		/// flag missing from the input keeps its false default, and that is what this property
		/// reports.
		/// </summary>
		public bool ConfirmSurchargeAmount
		{
			get => _confirmSurchargeAmount;
			set => _confirmSurchargeAmount = value;
		}

		[DataMember(Order = 2, EmitDefaultValue = false)]
		internal bool confirmSurchargeAmount { get => _confirmSurchargeAmount; set => _confirmSurchargeAmount = value; }

		public bool ConfirmVoidTransaction
		{
			get => _confirmVoidTransaction;
			set => _confirmVoidTransaction = value;
		}

		[DataMember(Order = 3, EmitDefaultValue = false)]
		internal bool confirmVoidTransaction { get => _confirmVoidTransaction; set => _confirmVoidTransaction = value; }

		public bool AvsAddress
		{
			get => _avsAddress;
			set => _avsAddress = value;
		}

		[DataMember(Order = 4, EmitDefaultValue = false)]
		internal bool avsAddress { get => _avsAddress; set => _avsAddress = value; }

		public bool AvsZip
		{
			get => _avsZip;
			set => _avsZip = value;
		}

		[DataMember(Order = 5, EmitDefaultValue = false)]
		internal bool avsZip { get => _avsZip; set => _avsZip = value; }

		public bool Tax
		{
			get => _tax;
			set => _tax = value;
		}

		[DataMember(Order = 6, EmitDefaultValue = false)]
		internal bool tax { get => _tax; set => _tax = value; }

		public bool Cvv
		{
			get => _cvv;
			set => _cvv = value;
		}

		[DataMember(Order = 7, EmitDefaultValue = false)]
		internal bool cvv { get => _cvv; set => _cvv = value; }

		public bool Cashback
		{
			get => _cashback;
			set => _cashback = value;
		}

		[DataMember(Order = 8, EmitDefaultValue = false)]
		internal bool cashback { get => _cashback; set => _cashback = value; }

		public bool ClerkOrServerId
		{
			get => _clerkOrServerId;
			set => _clerkOrServerId = value;
		}

		[DataMember(Order = 9, EmitDefaultValue = false)]
		internal bool clerkOrServerId { get => _clerkOrServerId; set => _clerkOrServerId = value; }

		public bool OrderNumberOrPoNumber
		{
			get => _orderNumberOrPoNumber;
			set => _orderNumberOrPoNumber = value;
		}

		[DataMember(Order = 10, EmitDefaultValue = false)]
		internal bool orderNumberOrPoNumber { get => _orderNumberOrPoNumber; set => _orderNumberOrPoNumber = value; }

		public bool InvoiceNumber
		{
			get => _invoiceNumber;
			set => _invoiceNumber = value;
		}

		[DataMember(Order = 11, EmitDefaultValue = false)]
		internal bool invoiceNumber { get => _invoiceNumber; set => _invoiceNumber = value; }

		public bool DebitAccount
		{
			get => _debitAccount;
			set => _debitAccount = value;
		}

		[DataMember(Order = 12, EmitDefaultValue = false)]
		internal bool debitAccount { get => _debitAccount; set => _debitAccount = value; }

		public bool GiftCvdOrPin
		{
			get => _giftCvdOrPin;
			set => _giftCvdOrPin = value;
		}

		[DataMember(Order = 13, EmitDefaultValue = false)]
		internal bool giftCvdOrPin { get => _giftCvdOrPin; set => _giftCvdOrPin = value; }

		public bool GiftTenderType
		{
			get => _giftTenderType;
			set => _giftTenderType = value;
		}

		[DataMember(Order = 14, EmitDefaultValue = false)]
		internal bool giftTenderType { get => _giftTenderType; set => _giftTenderType = value; }

		public bool GiftSaleMode
		{
			get => _giftSaleMode;
			set => _giftSaleMode = value;
		}

		[DataMember(Order = 15, EmitDefaultValue = false)]
		internal bool giftSaleMode { get => _giftSaleMode; set => _giftSaleMode = value; }

		public bool ShiftId
		{
			get => _shiftId;
			set => _shiftId = value;
		}

		[DataMember(Order = 16, EmitDefaultValue = false)]
		internal bool shiftId { get => _shiftId; set => _shiftId = value; }

		public bool TableNumber
		{
			get => _tableNumber;
			set => _tableNumber = value;
		}

		[DataMember(Order = 17, EmitDefaultValue = false)]
		internal bool tableNumber { get => _tableNumber; set => _tableNumber = value; }

		public bool GuestNumber
		{
			get => _guestNumber;
			set => _guestNumber = value;
		}

		[DataMember(Order = 18, EmitDefaultValue = false)]
		internal bool guestNumber { get => _guestNumber; set => _guestNumber = value; }

		public bool ExpiryDatePrompt
		{
			get => _expiryDatePrompt;
			set => _expiryDatePrompt = value;
		}

		[DataMember(Order = 19, EmitDefaultValue = false)]
		internal bool expiryDatePrompt { get => _expiryDatePrompt; set => _expiryDatePrompt = value; }

		public bool MotoType
		{ 
			get => _motoType;
			set => _motoType = value;
		}

		/// <summary>
		/// Order 20 places this member last among the flags in the serialized output; a further
		/// flag would follow the same pattern of backing field, public property and internal
		/// DataMember with a higher Order.
		/// </summary>
		[DataMember(Order = 20, EmitDefaultValue = false)]
		internal bool motoType { get => _motoType; set => _motoType = value; }
	}
}
