using Telerik.WinControls.Data;
using System;
using System.Collections.Generic;
using System.Linq;

#nullable disable
internal sealed class StringListFilter : FieldFilter
{
  private string[] values;

  public StringListFilter(string fieldName, params string[] values)
  {
    this.SetField(fieldName);
    this.Operator = FilterOperator.Contains;
    this.values = values.Distinct<string>(StringComparer.Ordinal).Where<string>(value => !string.IsNullOrWhiteSpace(value)).ToArray<string>();
  }

  public override Telerik.WinControls.Data.FilterDescriptor CreateDescriptor()
  {
    if (this.values.Length == 0)
      return null;
    if (this.values.Length == 1)
    {
      string value = this.values[0];
      if (this.Invert)
      {
        switch (this.Operator)
        {
          case FilterOperator.IsEqualTo:
            return new Telerik.WinControls.Data.FilterDescriptor(this.GetField(), FilterOperator.IsNotEqualTo, value);
          case FilterOperator.StartsWith:
            return new Telerik.WinControls.Data.FilterDescriptor(this.GetField(), FilterOperator.IsNotLike, value + jx.csz(1263266937));
          case FilterOperator.EndsWith:
            return new Telerik.WinControls.Data.FilterDescriptor(this.GetField(), FilterOperator.IsNotLike, jx.csz(1263266937) + value);
          case FilterOperator.Contains:
            return new Telerik.WinControls.Data.FilterDescriptor(this.GetField(), FilterOperator.NotContains, value);
          default:
            return null;
        }
      }
      else
        return new Telerik.WinControls.Data.FilterDescriptor(this.GetField(), this.Operator, value);
    }
    else
    {
      CompositeFilterDescriptor filterDescriptor = new CompositeFilterDescriptor();
      filterDescriptor.LogicalOperator = FilterLogicalOperator.Or;
      filterDescriptor.NotOperator = this.Invert;
      for (int index = 0; index < this.values.Length; ++index)
        filterDescriptor.FilterDescriptors.Add(this.GetField(), this.Operator, this.values[index]);
      return filterDescriptor;
    }
  }
}
