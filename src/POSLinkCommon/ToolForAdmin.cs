/*
 * Declares one shared list of Type objects covering the admin request and response payload classes
 * and their helper types. The entries are grouped by the namespaces imported above: device, form,
 * manage, payload, PED and util. The list is built once, when the class is first used, and every
 * reader sees the same instance.
 */
using System;
using System.Collections.Generic;
using POSLinkAdmin;
using POSLinkAdmin.Device;
using POSLinkAdmin.Form;
using POSLinkAdmin.Manage;
using POSLinkAdmin.Payload;
using POSLinkAdmin.Ped;
using POSLinkAdmin.Util;

namespace POSLinkCommon
{
    /// <summary>
    /// Static holder with no methods. Its only member is the type list, so nothing here needs
    /// construction or a call order.
    /// </summary>
    internal static class ToolForAdmin
    {
        /// <summary>
        /// Readonly fixes the reference but not the contents. The List itself is mutable and
        /// shared, so any Add or Remove on it changes it for every reader. It starts with
        /// typeof(object), then lists most payload classes as Request/Response pairs, plus helper
        /// types without a pair such as ApplePayVas, DukptKeyInformation and StbButton. When a list
        /// like this is given to a DataContractJsonSerializer as known types, a runtime type
        /// missing from it cannot be read or written through a member declared as object or a base
        /// type.
        /// </summary>
        internal static readonly List<Type> KnowTypeList = new List<Type>
                                                                    {
                                                                        typeof (object),

                                                                        // PayloadManagement
                                                                        typeof (Request),
                                                                        typeof (Response),

                                                                        // PayloadDevice
                                                                        typeof (CameraScanRequest),
                                                                        typeof (CameraScanResponse),
                                                                        typeof (CardInsertDetectionRequest),
                                                                        typeof (CardInsertDetectionResponse),
                                                                        typeof (MifareCardRequest),
                                                                        typeof (MifareCardResponse),
                                                                        typeof (PrinterRequest),
                                                                        typeof (PrinterResponse),

                                                                        // PayloadForm
                                                                        typeof (ClearMessageRequest),
                                                                        typeof (ClearMessageResponse),
                                                                        typeof (InputTextRequest),
                                                                        typeof (InputTextResponse),
                                                                        typeof (RemoveCardRequest),
                                                                        typeof (RemoveCardResponse),
                                                                        typeof (ShowDialogFormRequest),
                                                                        typeof (ShowDialogFormResponse),
                                                                        typeof (ShowDialogRequest),
                                                                        typeof (ShowDialogResponse),
                                                                        typeof (ShowItemRequest),
                                                                        typeof (ShowItemResponse),
                                                                        typeof (ShowMessageCenterRequest),
                                                                        typeof (ShowMessageCenterResponse),
                                                                        typeof (ShowMessageRequest),
                                                                        typeof (ShowMessageResponse),
                                                                        typeof (ShowTextBoxRequest),
                                                                        typeof (ShowTextBoxResponse),

                                                                        // PayloadManagementManage
                                                                        typeof (ApplePayVas),
                                                                        typeof (CheckFileRequest),
                                                                        typeof (CheckFileResponse),
                                                                        typeof (DeleteImageRequest),
                                                                        typeof (DeleteImageResponse),
                                                                        typeof (DoSignatureRequest),
                                                                        typeof (DoSignatureResponse),
                                                                        typeof (GetSafParametersRequest),
                                                                        typeof (GetSafParametersResponse),
                                                                        typeof (GetSignatureRequest),
                                                                        typeof (GetSignatureResponse),
                                                                        typeof (GetVariableRequest),
                                                                        typeof (GetVariableResponse),
                                                                        typeof (GoogleServiceTypeBitmap),
                                                                        typeof (GoogleSmartTap),
                                                                        typeof (GoogleSmartTapCapBitmap),
                                                                        typeof (GoogleSmartTapPushService),
                                                                        typeof (InitRequest),
                                                                        typeof (InitResponse),
                                                                        typeof (InputAccountRequest),
                                                                        typeof (InputAccountResponse),
                                                                        typeof (NewService),
                                                                        typeof (RebootRequest),
                                                                        typeof (RebootResponse),
                                                                        typeof (ReprintRequest),
                                                                        typeof (ReprintResponse),
                                                                        typeof (ClearCardBufferRequest),
                                                                        typeof (ClearCardBufferResponse),
                                                                        typeof (ResetScreenRequest),
                                                                        typeof (ResetScreenResponse),
                                                                        typeof (ServiceUpdate),
                                                                        typeof (ServiceUsage),
                                                                        typeof (SetApplePayVasParametersRequest),
                                                                        typeof (SetApplePayVasParametersResponse),
                                                                        typeof (SetGoogleSmartTapParametersRequest),
                                                                        typeof (SetGoogleSmartTapParametersResponse),
                                                                        typeof (SetSafParametersRequest),
                                                                        typeof (SetSafParametersResponse),
                                                                        typeof (TokenAdministrativeRequest),
                                                                        typeof (TokenAdministrativeResponse),
                                                                        typeof (UpdateResourceFileRequest),
                                                                        typeof (UpdateResourceFileResponse),
                                                                        typeof (VasPushDataRequest),
                                                                        typeof (VasPushDataResponse),

                                                                        // PayloadPayload
                                                                        typeof (PayloadRequest),
                                                                        typeof (PayloadResponse),

                                                                        // PayloadPed
                                                                        typeof (GetPedInformationRequest),
                                                                        typeof (GetPedInformationResponse),
                                                                        typeof (IncreaseKsnRequest),
                                                                        typeof (IncreaseKsnResponse),
                                                                        typeof (MacCalculationRequest),
                                                                        typeof (MacCalculationResponse),
                                                                        typeof (SessionKeyInjectionRequest),
                                                                        typeof (SessionKeyInjectionResponse),
                                                                        typeof (DukptKeyInformation),
                                                                        typeof (MasterSessionKeyInformation),

                                                                         // PayloadUtil
                                                                        typeof (AmountRequest),
                                                                        typeof (ItemDetail),
                                                                        typeof (OfflineInformationRequest),
                                                                        typeof (OfflineInformationResponse),
                                                                        typeof (VasResponse),
                                                                        typeof (CardAmount),
                                                                        typeof (HardwareConfigurationBitmap),
                                                                        typeof (MultiMerchant),
                                                                        typeof (SdButton),
                                                                        typeof (StbButton)
                                                                    };
    }
}
