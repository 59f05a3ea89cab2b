/*
 * Carries a payment's amounts as text for the JSON payload. Each amount has a public property and
 * a lowercase internal twin that read and write the same private field. Only the twin carries
 * [DataMember], so the JSON keys are the lowercase names, such as transactionAmount, written in
 * Order 1 to 8.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkAdmin.Util
{
    /// <summary>
    /// The amounts of a payment request, each as the terminal's text in cents, e.g. "1000" for
    /// 10.00. An amount left null or empty is not sent.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("3F0B7C11-7E0A-4D63-9C0E-2B1A5D4E6F20"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class AmountRequest
    {
        /// <summary>
        /// There is one field per amount, and both property names share it. A value set through
        /// either name is what the other returns and what gets serialized.
        /// </summary>
        private string _transactionAmount;
        private string _tipAmount;
        private string _cashBackAmount;
        private string _merchantFee;
        private string _taxAmount;
        private string _fuelAmount;
        private string _serviceFee;
        private string _originalAmount;

        /// <summary>
        /// This property has no [DataMember], so it is not serialized under its own name. Callers,
        /// including COM clients through the AutoDual class interface, read and write the amount
        /// here.
        /// </summary>
        public string TransactionAmount { get { return _transactionAmount; } set { _transactionAmount = value; } }
        /// <summary>
        /// EmitDefaultValue = false drops the key when the field is null. Order 1 puts it first
        /// among this class's serialized members.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string transactionAmount { get { return _transactionAmount; } set { _transactionAmount = value; } }
        public string TipAmount { get { return _tipAmount; } set { _tipAmount = value; } }
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string tipAmount { get { return _tipAmount; } set { _tipAmount = value; } }
        public string CashBackAmount { get { return _cashBackAmount; } set { _cashBackAmount = value; } }
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal string cashBackAmount { get { return _cashBackAmount; } set { _cashBackAmount = value; } }
        public string MerchantFee { get { return _merchantFee; } set { _merchantFee = value; } }
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal string merchantFee { get { return _merchantFee; } set { _merchantFee = value; } }
        public string TaxAmount { get { return _taxAmount; } set { _taxAmount = value; } }
        [DataMember(EmitDefaultValue = false, Order = 5)]
        internal string taxAmount { get { return _taxAmount; } set { _taxAmount = value; } }
        public string FuelAmount { get { return _fuelAmount; } set { _fuelAmount = value; } }
        [DataMember(EmitDefaultValue = false, Order = 6)]
        internal string fuelAmount { get { return _fuelAmount; } set { _fuelAmount = value; } }
        public string ServiceFee { get { return _serviceFee; } set { _serviceFee = value; } }
        [DataMember(EmitDefaultValue = false, Order = 7)]
        internal string serviceFee { get { return _serviceFee; } set { _serviceFee = value; } }
        /// <summary>
        /// The amount of the original transaction, for a command that refers to one.
        /// </summary>
        public string OriginalAmount { get { return _originalAmount; } set { _originalAmount = value; } }
        /// <summary>
        /// Order 8 makes originalAmount the last key written.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 8)]
        internal string originalAmount { get { return _originalAmount; } set { _originalAmount = value; } }
    }
}
