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
    this.values = values.Distinct<string>((IEqualityComparer<string>) StringComparer.Ordinal).Where<string>(value => !string.IsNullOrWhiteSpace(value)).ToArray<string>();
  }

  public override Telerik.WinControls.Data.FilterDescriptor CreateDescriptor()
  {
    if (this.values.Length == 0)
      return (Telerik.WinControls.Data.FilterDescriptor) null;
    if (this.values.Length == 1)
    {
      string value = this.values[0];
      if (this.Invert)
      {
        switch (this.Operator)
        {
          case FilterOperator.IsEqualTo:
            return new Telerik.WinControls.Data.FilterDescriptor(this.GetField(), FilterOperator.IsNotEqualTo, (object) value);
          case FilterOperator.StartsWith:
            return new Telerik.WinControls.Data.FilterDescriptor(this.GetField(), FilterOperator.IsNotLike, (object) (value + jx.csz(1263266937)));
          case FilterOperator.EndsWith:
            return new Telerik.WinControls.Data.FilterDescriptor(this.GetField(), FilterOperator.IsNotLike, (object) (jx.csz(1263266937) + value));
          case FilterOperator.Contains:
            return new Telerik.WinControls.Data.FilterDescriptor(this.GetField(), FilterOperator.NotContains, (object) value);
          default:
            return (Telerik.WinControls.Data.FilterDescriptor) null;
        }
      }
      else
        return new Telerik.WinControls.Data.FilterDescriptor(this.GetField(), this.Operator, (object) value);
    }
    else
    {
      CompositeFilterDescriptor filterDescriptor = new CompositeFilterDescriptor();
      filterDescriptor.LogicalOperator = FilterLogicalOperator.Or;
      filterDescriptor.NotOperator = this.Invert;
      for (int index = 0; index < this.values.Length; ++index)
        filterDescriptor.FilterDescriptors.Add(this.GetField(), this.Operator, (object) this.values[index]);
      return (Telerik.WinControls.Data.FilterDescriptor) filterDescriptor;
    }
  }
}
