using Telerik.WinControls.Data;

#nullable disable
internal sealed class IdFilter : FieldFilter
{
  private int[] ids;

  public IdFilter(params int[] ids)
  {
    this.SetField(jx.csz(1263267650));
    this.ids = ids;
  }

  public override Telerik.WinControls.Data.FilterDescriptor CreateDescriptor()
  {
    if (this.ids.Length == 0)
      return null;
    CompositeFilterDescriptor filterDescriptor = new CompositeFilterDescriptor();
    filterDescriptor.LogicalOperator = FilterLogicalOperator.Or;
    filterDescriptor.NotOperator = this.Invert;
    if (this.ids.Length == 1)
    {
      filterDescriptor.FilterDescriptors.Add(jx.csz(1263267650), FilterOperator.IsEqualTo, this.ids[0]);
      filterDescriptor.FilterDescriptors.Add(jx.csz(1263267622), FilterOperator.IsEqualTo, this.ids[0]);
    }
    else
    {
      for (int index = 0; index < this.ids.Length; ++index)
      {
        CompositeFilterDescriptor compositeFilterDescriptor = new CompositeFilterDescriptor();
        compositeFilterDescriptor.LogicalOperator = FilterLogicalOperator.Or;
        compositeFilterDescriptor.FilterDescriptors.Add(jx.csz(1263267650), FilterOperator.IsEqualTo, this.ids[index]);
        compositeFilterDescriptor.FilterDescriptors.Add(jx.csz(1263267622), FilterOperator.IsEqualTo, this.ids[index]);
        filterDescriptor.FilterDescriptors.Add(compositeFilterDescriptor);
      }
    }
    return filterDescriptor;
  }
}
