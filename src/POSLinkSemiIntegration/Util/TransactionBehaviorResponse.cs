/*
 * Reports PIN entry status and user language as enum-typed properties over string fields, for
 * data-contract serialization and COM. Each public property converts through a pair of Common
 * helpers on every get and set. The internal DataMember properties, ordered 1 and 2, hand the raw
 * string to the serializer and turn an empty string into null so it is omitted.
 */
using POSLinkAdmin.Const;
using POSLinkCommon;
using POSLinkSemiIntegration.Const;
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkSemiIntegration.Util
{
    [DataContract]
    [ComVisible(true)]
    [Guid("66DB6680-4BAF-49F9-AF54-7648C3015745")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class TransactionBehaviorResponse
    {
        /// <summary>
        /// Stored in string form; PinStatusNumber is typed as PinEntryStatus in spite of its name.
        /// </summary>
        private string _pinStatusNumber;
        public PinEntryStatus PinStatusNumber
        {
            get { return Common.ParseStringToPinEntryStatus(_pinStatusNumber); }
            set
            {
                _pinStatusNumber = Common.ParsePinEntryStatusToString(value);
            }
        }
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string pinStatusNumber
        {
            get
            {
                return (string.IsNullOrEmpty(_pinStatusNumber)) ? null : _pinStatusNumber;
            }
            set
            {
                _pinStatusNumber = value;
            }
        }

        private string _userLanguageStatus;
        public UserLanguage UserLanguageStatus
        {
            get { return Common.ParseStringToUserLanguage(_userLanguageStatus); }
            set
            {
                _userLanguageStatus = Common.ParseUserLanguageToString(value);
            }
        }
        /// <summary>
        /// Deserialization writes here and bypasses ParseUserLanguageToString, so the field holds
        /// exactly the received text until UserLanguageStatus parses it on read.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal string userLanguageStatus
        {
            get
            {
                return (string.IsNullOrEmpty(_userLanguageStatus)) ? null : _userLanguageStatus;
            }
            set
            {
                _userLanguageStatus = value;
            }
        }
    }
}
