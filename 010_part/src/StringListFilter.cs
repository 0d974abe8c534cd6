using Telerik.WinControls.Data;
using System;
using System.Collections.Generic;
using System.Linq;

#nullable disable
internal sealed class StringListFilter : mc
{
  private string[] values;

  public StringListFilter(string fieldName, params string[] values)
  {
    this.dun(fieldName);
    this.czs = FilterOperator.Contains;
    this.values = values.Distinct<string>((IEqualityComparer<string>) StringComparer.Ordinal).Where<string>(value => !string.IsNullOrWhiteSpace(value)).ToArray<string>();
  }

  public override Telerik.WinControls.Data.FilterDescriptor __ncae4ba0d4c730caaa237e04b()
  {
    if (this.values.Length == 0)
      return (Telerik.WinControls.Data.FilterDescriptor) null;
    if (this.values.Length == 1)
    {
      string value = this.values[0];
      if (this.czt)
      {
        switch (this.czs)
        {
          case FilterOperator.IsEqualTo:
            return new Telerik.WinControls.Data.FilterDescriptor(this.dum(), FilterOperator.IsNotEqualTo, (object) value);
          case FilterOperator.StartsWith:
            return new Telerik.WinControls.Data.FilterDescriptor(this.dum(), FilterOperator.IsNotLike, (object) (value + jx.csz(1263266937)));
          case FilterOperator.EndsWith:
            return new Telerik.WinControls.Data.FilterDescriptor(this.dum(), FilterOperator.IsNotLike, (object) (jx.csz(1263266937) + value));
          case FilterOperator.Contains:
            return new Telerik.WinControls.Data.FilterDescriptor(this.dum(), FilterOperator.NotContains, (object) value);
          default:
            return (Telerik.WinControls.Data.FilterDescriptor) null;
        }
      }
      else
        return new Telerik.WinControls.Data.FilterDescriptor(this.dum(), this.czs, (object) value);
    }
    else
    {
      CompositeFilterDescriptor filterDescriptor = new CompositeFilterDescriptor();
      filterDescriptor.LogicalOperator = FilterLogicalOperator.Or;
      filterDescriptor.NotOperator = this.czt;
      for (int index = 0; index < this.values.Length; ++index)
        filterDescriptor.FilterDescriptors.Add(this.dum(), this.czs, (object) this.values[index]);
      return (Telerik.WinControls.Data.FilterDescriptor) filterDescriptor;
    }
  }
}
