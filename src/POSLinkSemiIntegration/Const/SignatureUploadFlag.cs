/*
 * COM-visible choice to upload signatures or not; NotSet is zero.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("F581FA46-ECC6-44DE-BF8E-43FE5E5C05DD")]
    public enum SignatureUploadFlag
    {
        NotSet,
        NotToUpload,
        ToUpload
    }
}
