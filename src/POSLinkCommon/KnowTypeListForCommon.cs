/*
 * Lists the types Pack may meet in object-typed request properties.
 */
namespace POSLinkCommon
{
  using System;
  using System.Collections.Generic;

  internal class KnowTypeListForCommon
  {
    internal List<Type> KnowTypeList = new List<Type>()
    {
      typeof(object),
      typeof(ReportStatusRsp)
    };
  }
}
