/*
 * A ReportContext built from 1 and ReportSettings.dlb that never reports itself negated.
 */
using Generic_Tools;

sealed class ConstantFlagRule : ReportContext
{
    public ConstantFlagRule()
        : base(1, ReportSettings.dlb)
    {
    }

    public override bool IsNegated => false;

    public override bool cny => cnw;
}
