using System;
using System.Linq;

//*************************************************************************
//  Class: NonBlankValueFilter
//
/// <summary>
/// Filter criterion that applies a composite filter such that rows whose
/// first or second name column contains one of the given values get
/// included in the grid.
/// </summary>
//*************************************************************************

internal sealed class NonBlankValueFilter : FilterCriterion
{
	//*************************************************************
	//  Constructor: NonBlankValueFilter()
	//
	/// <summary>
	/// Initializes a new instance of the NonBlankValueFilter class.
	/// </summary>
	///
	/// <param name="strPrefixes">
	/// Array of strings to include.  Duplicates and blank entries are
	/// ignored.
	/// </param>
	//*************************************************************

	public NonBlankValueFilter(params string[] strPrefixes)
	{
		SetPropertyName("xxxxx");
		Operator = Telerik.WinControls.Data.FilterOperator.Contains;

		// Duplicates go first, then blank or whitespace-only entries, so each non-blank value is
		// matched at most once. A null array throws here.
		m_strPrefixes = strPrefixes.Distinct(StringComparer.Ordinal).Where(
			strPrefix => !String.IsNullOrWhiteSpace(strPrefix)).ToArray();
	}

	//*************************************************************
	//  Property: CreateFilterDescriptor
	//
	/// <summary>
	/// Gets the filter descriptor.
	/// </summary>
	///
	/// <value>
	/// The filter descriptor, or null if the value list is empty.
	/// </value>
	//*************************************************************

	public override Telerik.WinControls.Data.FilterDescriptor
		CreateFilterDescriptor() => this.GetCompositeFilter();

	//*************************************************************
	//  Method: GetCompositeFilter()
	//
	/// <summary>
	/// Returns the filter descriptor for the values included.
	/// </summary>
	///
	/// <returns>
	/// The filter descriptor, or null if the value list is empty.
	/// </returns>
	//*************************************************************

	private Telerik.WinControls.Data.FilterDescriptor GetCompositeFilter()
	{
		// With no usable values there is no filter at all, rather than an empty composite that
		// would match nothing.
		if (m_strPrefixes.Length == 0)
		{
			return null;
		}

		// Inversion is set only on the outer composite, so it negates the whole OR set rather than
		// each condition.
		Telerik.WinControls.Data.CompositeFilterDescriptor
			oCompositeFilterDescriptor =
			new Telerik.WinControls.Data.CompositeFilterDescriptor
		{
			LogicalOperator =
				Telerik.WinControls.Data.FilterLogicalOperator.Or,
			NotOperator = IsInverted
		};

		// A single value needs no nesting, so its two column conditions go straight into the outer
		// OR composite.
		if (m_strPrefixes.Length == 1)
		{
			oCompositeFilterDescriptor.FilterDescriptors.Add(
				"xxxxx",
				this.Operator, m_strPrefixes[0]);

			oCompositeFilterDescriptor.FilterDescriptors.Add(
				StringTable.bzw(1064354423),
				this.Operator, m_strPrefixes[0]);
		}
		else
		{
			// Each value gets its own OR pair over both name columns. The pairs are then ORed in
			// the outer composite, so a row matches if either column contains any value.
			for (Int32 i = 0; i < m_strPrefixes.Length; i++)
			{
				Telerik.WinControls.Data.CompositeFilterDescriptor
					oCompositeFilterDescriptorSub =
					new Telerik.WinControls.Data.CompositeFilterDescriptor
				{
					LogicalOperator =
						Telerik.WinControls.Data.FilterLogicalOperator.Or
				};

				oCompositeFilterDescriptorSub.FilterDescriptors.Add(
					"xxxxx",
					this.Operator, m_strPrefixes[i]);

				oCompositeFilterDescriptorSub.FilterDescriptors.Add(
					StringTable.bzw(1064354423),
					this.Operator, m_strPrefixes[i]);

				oCompositeFilterDescriptor.FilterDescriptors.Add(
					oCompositeFilterDescriptorSub);

			}
		}

		return (oCompositeFilterDescriptor);
	}

	//*************************************************************
	//  Field: m_strPrefixes
	//
	/// <summary>
	/// Array of values to match.
	/// </summary>
	//*************************************************************

	private String[] m_strPrefixes;
}
