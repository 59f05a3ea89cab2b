/*
 * COM-visible tax categories; NotSet is 0 and the default, Unknown is 1, and the remaining kinds
 * follow in declaration order through ReducedStateTax at 14.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("C24562A5-1C3A-4791-A44F-A593A1E62B24")]
    public enum TaxType
    {
        NotSet,
        Unknown,
        NationalSalesTax,
        StateSalesTax,
        CitySalesTax,
        LocalSalesTax,
        MunicipalSalesTax,
        DutyTax,
        ValueAddedTax,
        GoodsAndServicesTax,
        ProvincialSalesTax,
        RoomTax,
        OccupancyTax,
        EnergyTax,
        ReducedStateTax
    }
}
