/*
 * Holds the result of a card information inquiry: masked PAN, fleet card data, account data, a
 * card identifier and fleet data entries. It follows the same pattern as the other responses, with
 * public properties for callers and internal DataMember twins for DataContractJsonSerializer.
 * UnPackJson deserializes a copy from a JSON buffer and moves its values onto this instance,
 * returning false on any failure.
 */
using POSLinkCommon;
using POSLinkSemiIntegration.Util;
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using POSLinkAdmin.Const;
using POSLinkAdmin.Util;

namespace POSLinkSemiIntegration.Transaction
{
    [DataContract]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("81AEB28E-D842-42C8-AC24-E81AE16F2FD6")]
    public class GetCardInformationResponse : POSLinkAdmin.Response
    {
        /// <summary>
        /// This is shared by MaskedPan and the serialized maskedPan, so both always read the same
        /// value.
        /// </summary>
        private string _maskedPan;
        public string MaskedPan
        {
            get { return this._maskedPan; }
            set { this._maskedPan = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 3)]
        // ReSharper disable once InconsistentNaming
        internal string maskedPan
        {
            get
            {
                // An empty PAN is returned as null, so with EmitDefaultValue false it is omitted
                // from output rather than written empty.
                if (string.IsNullOrEmpty(this._maskedPan))
                {
                    return null;
                }
                return this._maskedPan;
            }
            set { this._maskedPan = value; }
        }
        public FleetCardResponse FleetCard { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        // ReSharper disable once InconsistentNaming
        internal FleetCardResponse fleetCard
        {
            get { return this.FleetCard; }
            set { this.FleetCard = value; }
        }
        public AccountResponse AccountInformation { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 5)]
        // ReSharper disable once InconsistentNaming
        internal AccountResponse accountInformation
        {
            get { return this.AccountInformation; }
            set { this.AccountInformation = value; }
        }
        /// <summary>
        /// This is backing storage for both the public and the serialized card identifier. Like
        /// maskedPan, an empty value is treated as absent when written.
        /// </summary>
        private string _cardUniqueIdentifier;
        public string CardUniqueIdentifier
        {
            get { return this._cardUniqueIdentifier; }
            set { this._cardUniqueIdentifier = value; }
        }
        [DataMember(EmitDefaultValue = false, Order = 6)]
        // ReSharper disable once InconsistentNaming
        internal string cardUniqueIdentifier
        {
            get
            {
                if (string.IsNullOrEmpty(this._cardUniqueIdentifier))
                {
                    return null;
                }
                return this._cardUniqueIdentifier;
            }
            set { this._cardUniqueIdentifier = value; }
        }
        public FleetDataInput[] FleetDataInput { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 7)]
        // ReSharper disable once InconsistentNaming
        internal FleetDataInput[] fleetDataInput
        {
            get { return this.FleetDataInput; }
            set { this.FleetDataInput = value; }
        }
        internal System.Boolean UnPackJson(byte[] buffer)
        {
            try
            {
                Tool tool = new Tool();
                var pm = new DataContractJsonSerializer(typeof(GetCardInformationResponse), tool.GetJsonSerializerSettings());
                // Only the part of the buffer returned by JsonResponseMainModule.GetProperty is
                // handed to the serializer.
                MemoryStream memory = new MemoryStream(POSLinkCommon.JsonResponseMainModule.GetProperty(buffer));
                // If the cast fails, m is null and the next line throws, which ends in the catch
                // and a false result.
                var m = pm.ReadObject(memory) as GetCardInformationResponse;

                // Values are copied one by one onto this instance. Fields set before an exception
                // keep their new values even though the method then returns false.
                this.ResponseCode = m.ResponseCode;
                this.ResponseMessage = m.ResponseMessage;
                this.MaskedPan = m.MaskedPan;
                this.FleetCard = m.FleetCard;
                this.AccountInformation = m.AccountInformation;
                this.CardUniqueIdentifier = m.CardUniqueIdentifier;
                // Any new serialized property must also be copied here, or callers never see it.
                this.FleetDataInput = m.FleetDataInput;
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
        }
    }
}
