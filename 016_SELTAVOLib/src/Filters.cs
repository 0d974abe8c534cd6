/*
 * Holds a ReportContext rule whose enabled state is its Value and which is never inverted. It also
 * holds an abstract filter base carrying a Telerik operator and a negation flag.
 */
using Telerik.WinControls.Data;

internal sealed class BoolFlagRule : ReportContext
{
   public BoolFlagRule() : base(2, ReportSettings.Default) {
   }

   public override bool IsEnabled() {
      return Value;
   }

   public override bool IsInverted() {
      return false;
   }
}

internal abstract class FilterCriterion : FilterBase
{
   public FilterOperator Operator;
   public bool IsNegated;

   protected FilterCriterion() {
   }
}
